/*
 * Groups several ItemsAlongPathFactory instances into one glyph, forwarding shift, scale and
 * storyboard calls to every factory in its list. The setters reach only factories already added,
 * so AddItemsFactory must be called before setting XShift, YShift, XScale or YScale.
 */
using System.Collections.Generic;
using MultiplePointPathAnimation;

namespace RunningLetters
{
  public class GlyphFactory
  {
    public void AddItemsFactory(ItemsAlongPathFactory itemsFactory)
    {
      _itemsFactories.Add(itemsFactory);
    }

    public double XShift
    {
      set { _itemsFactories.ForEach(itemsFactory => itemsFactory.XShift = value); }
    }

    public double YShift
    {
      set { _itemsFactories.ForEach(itemsFactory => itemsFactory.YShift = value); }
    }

    public double XScale
    {
      set { _itemsFactories.ForEach(itemsFactory => itemsFactory.XScale = value); }
    }

    public double YScale
    {
      set { _itemsFactories.ForEach(itemsFactory => itemsFactory.YScale = value); }
    }

    public void SetStoryboard(System.Windows.Media.Animation.Storyboard sb)
    {
      // Each factory appends its dots' animations to the same storyboard, in insertion order.
      _itemsFactories.ForEach(factory => factory.SetStoryboard(sb));
    }

    private List<ItemsAlongPathFactory> _itemsFactories = new List<ItemsAlongPathFactory>();
  }
}

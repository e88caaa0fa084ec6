// Stands in for the Silverlight runtime (System.Windows.Controls and System.Windows.Shapes), which
// does not run on these machines: only the members that the project's files and XAML use.
using System.Collections.Generic;
using System.Windows.Media;

namespace System.Windows.Controls
{
	public class UserControl : FrameworkElement
	{
		public UIElement Content { get; set; }
	}

	public class Panel : FrameworkElement
	{
		public List<UIElement> Children { get; } = new List<UIElement>();
		public Brush Background { get; set; }
	}

	public class Grid : Panel
	{
		public static readonly DependencyProperty ColumnProperty = new DependencyProperty(0);

		public List<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();

		public static void SetColumn(FrameworkElement element, int value) => element.SetValue(ColumnProperty, value);
	}

	public class ColumnDefinition : DependencyObject
	{
	}
}

namespace System.Windows.Shapes
{
	public class Ellipse : FrameworkElement
	{
		public Brush Fill { get; set; }
	}
}

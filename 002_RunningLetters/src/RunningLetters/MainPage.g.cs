// What the Silverlight build's markup compiler generates from MainPage.xaml; written out here
// because that compiler does not run on these machines.
using System;
using System.Windows;
using System.Windows.Controls;

namespace RunningLetters
{
  public partial class MainPage
  {
    internal Grid LayoutRoot;

    public void InitializeComponent()
    {
      Application.LoadComponent(this, new Uri("/RunningLetters;component/MainPage.xaml", UriKind.Relative));
      LayoutRoot = (Grid) FindName("LayoutRoot");
    }
  }
}

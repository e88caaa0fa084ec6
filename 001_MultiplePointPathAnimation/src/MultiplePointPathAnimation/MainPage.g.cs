// What the Silverlight build's markup compiler generates from MainPage.xaml; written out here
// because that compiler does not run on these machines.
using System;
using System.Windows;
using System.Windows.Controls;

namespace MultiplePointPathAnimation
{
	public partial class MainPage
	{
		internal Grid LayoutRoot;
		internal Grid Grid1;
		internal Grid Grid2;

		public void InitializeComponent()
		{
			Application.LoadComponent(this, new Uri("/MultiplePointPathAnimation;component/MainPage.xaml", UriKind.Relative));
			LayoutRoot = (Grid) FindName("LayoutRoot");
			Grid1 = (Grid) FindName("Grid1");
			Grid2 = (Grid) FindName("Grid2");
		}
	}
}

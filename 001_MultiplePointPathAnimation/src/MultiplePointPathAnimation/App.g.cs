// What the Silverlight build's markup compiler generates from App.xaml; written out here because
// that compiler does not run on these machines.
using System;
using System.Windows;

namespace MultiplePointPathAnimation
{
	public partial class App
	{
		public void InitializeComponent()
		{
			LoadComponent(this, new Uri("/MultiplePointPathAnimation;component/App.xaml", UriKind.Relative));
		}
	}
}

// Stands in for the Silverlight runtime's XAML loader: builds onto a component the tree that a
// .xaml file shipped in its assembly describes.
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Linq;

namespace System.Windows
{
	public partial class Application
	{
		private static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

		/// <summary>
		/// The locator reads "/Assembly;component/File.xaml".
		/// </summary>
		public static void LoadComponent(object component, Uri resourceLocator)
		{
			var parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
			var assembly = AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == parts[0]);
			using var stream = assembly.GetManifestResourceStream(parts[1]);
			Fill(component, XElement.Load(stream), component as FrameworkElement);
		}

		private static void Fill(object target, XElement element, FrameworkElement scope)
		{
			foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration && a.Name != Xaml + "Class"))
			{
				var name = attribute.Name.LocalName.Split('.');
				if (attribute.Name == Xaml + "Name")
				{
					((FrameworkElement) target).Name = attribute.Value;
					scope.NameScope[attribute.Value] = target;
				}
				else if (name.Length == 2)
				{
					var setter = TypeNamed(name[0]).GetMethod("Set" + name[1]);
					setter.Invoke(null, new[] { target, Convert(attribute.Value, setter.GetParameters()[1].ParameterType) });
				}
				else
				{
					var property = target.GetType().GetProperty(name[0]);
					property.SetValue(target, Convert(attribute.Value, property.PropertyType));
				}
			}

			foreach (var child in element.Elements())
			{
				var name = child.Name.LocalName.Split('.');
				if (name.Length == 2)
				{
					foreach (var item in child.Elements())
						((IList) target.GetType().GetProperty(name[1]).GetValue(target)).Add(Create(item, scope));
				}
				else if (target is Panel panel)
					panel.Children.Add((UIElement) Create(child, scope));
				else
					((UserControl) target).Content = (UIElement) Create(child, scope);
			}
		}

		private static object Create(XElement element, FrameworkElement scope)
		{
			var created = Activator.CreateInstance(TypeNamed(element.Name.LocalName));
			Fill(created, element, scope);
			return created;
		}

		private static Type TypeNamed(string name) =>
			typeof(Application).Assembly.GetTypes().First(t => t.Name == name && t.IsSubclassOf(typeof(DependencyObject)));

		/// <summary>
		/// Brush text is looked up only as a property of Colors, which here has just Red and White;
		/// Silverlight's loader also takes other named colors and #-prefixed hex values.
		/// </summary>
		private static object Convert(string text, Type type) => type == typeof(Brush)
			? new SolidColorBrush((Color) typeof(Colors).GetProperty(text).GetValue(null))
			: System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
	}
}

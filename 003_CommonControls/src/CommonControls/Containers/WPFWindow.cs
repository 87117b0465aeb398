/*
 * Shows a given UIElement inside a window whose layout comes from a versioned XAML resource; the
 * element is stored during construction and moved into the Container panel once its Loaded handler
 * runs.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;

namespace CommonControls.Containers
{
	public partial class WPFWindow: Window
	{
		#region "Constructors"
		[MethodImpl(MethodImplOptions.NoInlining)]
		public WPFWindow(UIElement elem, string title)
			: base()
		{
			Initialize(elem, title, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public WPFWindow(UIElement elem, string title, ImageSource ico)
			: base()
		{
			Initialize(elem, title, ico);
		}
		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		void Initialize(UIElement element, string title, ImageSource icon)
		{
			hostedElement = element;
			// Marking content as loaded makes the generated InitializeComponent skip its own XAML
			// load, so only the versioned URI below is used.
			_contentLoaded = true;
			AssemblyName assemblyName = this.GetType().Assembly.GetName();
			// Example: type CommonControls.Containers.WPFWindow in assembly CommonControls gives
			// /Containers/WPFWindow.
			string path = this.GetType().FullName.Replace(assemblyName.Name, null).Replace('.', '/');
			System.Windows.Application.LoadComponent(this, new System.Uri(String.Format("/{0};V{1};component{2}.xaml", assemblyName.Name, assemblyName.Version, path), System.UriKind.Relative));
			InitializeComponent();
			this.Title = title;
			if (icon != null)
			{
				Icon = icon;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void Container_Loaded(object sender, RoutedEventArgs e)
		{
			// Clearing first keeps a repeated Loaded event from adding the element twice.
			Container.Children.Clear();
			Container.Children.Add(hostedElement);
		}

		private UIElement hostedElement;
	}
}

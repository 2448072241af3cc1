using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace Laba3
{
	/// <summary>
	/// Interaction logic for Window1.xaml
	/// </summary>

	public partial class Window1 : Window
	{
		public Window1()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Currently empty; no menu or list items are set up on load.
		/// </summary>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
		}

		private void button1_Click(object sender, RoutedEventArgs e)
		{			
		}

		private void listBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
		}
		
	}
}

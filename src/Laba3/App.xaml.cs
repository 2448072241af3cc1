using System.Windows;

namespace Laba3
{
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>

	public partial class App : Application
	{
	}
}

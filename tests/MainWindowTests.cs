using System.Windows.Forms;
using Xunit;

namespace HordeMailMigrator.Tests
{
	/// <summary>
	/// Runs StripHtml through the main window: the body goes into the text box and the Strip HTML
	/// button is clicked. StringTable's stand-in makes each string id the token "{id}".
	/// </summary>
	public class MainWindowTests
	{
		private static string Strip(string strBody)
		{
			using (MainWindow window = new MainWindow())
			{
				window.Show();
				window.Controls["txtBody"].Text = strBody;
				((Button)window.Controls["btnStripHtml"]).PerformClick();
				return window.Controls["txtBody"].Text;
			}
		}

		[Fact]
		public void FirstBranchRewritesAndDeletesFragmentsInOrder()
		{
			Assert.Equal("a{34491}b{34523}c{34552}d{34568}e", Strip("a{34491}b{34523}c{34539}{34526}d{34555}e"));
		}

		[Theory]
		[InlineData("{34512}{34523}{34539}", "{34512}{34523}{34552}")]
		[InlineData("{34491}{34539}{34526}", "{34491}{34539}{34526}")]
		public void MarkersAndGuardSelectTheFirstBranch(string strBody, string strExpected)
		{
			Assert.Equal(strExpected, Strip(strBody));
		}

		[Fact]
		public void SecondBranchRewritesAfterItsMarker()
		{
			Assert.Equal("{36097}{36094}y", Strip("{36097}{36100}{36584}y"));
		}

		[Fact]
		public void EmptyBodyComesBackEmpty()
		{
			Assert.Equal("", Strip(""));
		}
	}
}

/*
 * Builds the main window, shows it, reads its private controls through Ui.Field and fires menu
 * items with Ui.Click. The checks cover the MDI container, the menu and toolbar setup, toolbar
 * docking, child tiling and the refusal to close during a logger job. Each test disposes its own
 * form through using.
 */
using System.Windows.Forms;
using Xunit;

namespace LT_8NS1.Tests
{
	public class MainWindowTests
	{
		[Fact]
		public void MainWindowIsAnMdiContainerWithItsMenusAndToolbar()
		{
			using (LT_8NS1Parent main = new LT_8NS1Parent()) {
				main.Show();
				Assert.True(main.IsMdiContainer);
				Assert.Same(Ui.Field<MenuStrip>(main, "menuStrip1"), main.MainMenuStrip);
				// The main menu strip has eight top-level items.
				Assert.Equal(8, main.MainMenuStrip.Items.Count);
				Assert.Equal(DockStyle.Top, Ui.Field<ToolStrip>(main, "toolStrip1").Dock);
				// Nothing is loaded yet: the document's menus are off, the logger's are on.
				Assert.False(Ui.Field<ToolStripMenuItem>(main, "graGraphMenuI").Enabled);
				Assert.True(Ui.Field<ToolStripMenuItem>(main, "ltcMeasConSMenuI").Enabled);
			}
		}

		[Fact]
		public void ToolbarDocksWhereTheDisplayMenuSays()
		{
			using (LT_8NS1Parent main = new LT_8NS1Parent()) {
				main.Show();
				Ui.Click(main, "disToolLeMenuI");
				Assert.Equal(DockStyle.Left, Ui.Field<ToolStrip>(main, "toolStrip1").Dock);
				// The two docking items act as a pair: choosing Left checks it and unchecks Up.
				Assert.True(Ui.Field<ToolStripMenuItem>(main, "disToolLeMenuI").Checked);
				Assert.False(Ui.Field<ToolStripMenuItem>(main, "disToolUpMenuI").Checked);
				Ui.Click(main, "disToolUpMenuI");
				Assert.Equal(DockStyle.Top, Ui.Field<ToolStrip>(main, "toolStrip1").Dock);
			}
		}

		[Fact]
		public void WindowMenuTilesTheChildren()
		{
			using (LT_8NS1Parent main = new LT_8NS1Parent()) {
				main.Show();
				Form a = new Form(), b = new Form();
				a.MdiParent = main; b.MdiParent = main;
				a.Show(); b.Show();
				Ui.Click(main, "winVertiMenuI");
				// DoEvents lets the tiling layout run before the child positions are compared.
				Application.DoEvents();
				Assert.Equal(a.Top, b.Top);
				Assert.NotEqual(a.Left, b.Left);
				Ui.Click(main, "winHorizMenuI");
				Application.DoEvents();
				Assert.Equal(a.Left, b.Left);
				Assert.NotEqual(a.Top, b.Top);
			}
		}

		[Fact]
		public void ClosingIsRefusedWhileALoggerJobRuns()
		{
			using (LT_8NS1Parent main = new LT_8NS1Parent()) {
				main.Show();
				// While main_sffg[120] is nonzero, Close leaves the form visible.
				main.main_sffg[120] = 1;
				main.Close();
				Assert.True(main.Visible);
				main.main_sffg[120] = 0;
				Ui.Click(main, "filExitMenuI");
				Assert.False(main.Visible);
			}
		}
	}
}

// Stand-in for the wizard control CristiPotlog.Controls, which no registry serves: a small working
// replacement written from MainForm's calls, with only the members that MainForm uses.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CristiPotlog.Controls
{
	/// <summary>
	/// How a wizard page is drawn.
	/// </summary>
	public enum WizardPageStyle
	{
		Standard,
		Welcome,
		Finished
	}

	/// <summary>
	/// One page of a wizard, with a title and a description.
	/// </summary>
	public class WizardPage : Panel
	{
		private string title = "";
		private string description = "";
		private WizardPageStyle style = WizardPageStyle.Standard;
		private float scaleX = 1;

		public string Title
		{
			get { return title; }
			set { title = value; Invalidate(); }
		}

		public string Description
		{
			get { return description; }
			set { description = value; Invalidate(); }
		}

		public WizardPageStyle Style
		{
			get { return style; }
			set { style = value; Invalidate(); }
		}

		/// <summary>
		/// Keeps the factor that the form's scaling to its font applied, so the text stays beside
		/// the page's own controls.
		/// </summary>
		protected override void ScaleCore(float dx, float dy)
		{
			scaleX = scaleX * dx;
			base.ScaleCore(dx, dy);
		}

		/// <summary>
		/// A standard page gets a white header band with the title and description; a welcome or
		/// finished page is white all over, its text to the right of the picture on its left.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;

			if(style == WizardPageStyle.Standard)
			{
				g.FillRectangle(Brushes.White, 0, 0, Width, 58);
				g.DrawLine(SystemPens.ControlDark, 0, 58, Width, 58);
				using(Font bold = new Font(Font, FontStyle.Bold))
				{
					g.DrawString(title, bold, Brushes.Black, 10, 8);
				}
				g.DrawString(description, Font, Brushes.Black, new RectangleF(24, 26, 520 * scaleX, 30));
			}
			else
			{
				g.FillRectangle(Brushes.White, ClientRectangle);
				float left = 180 * scaleX;
				using(Font large = new Font(Font.FontFamily, 14, FontStyle.Bold))
				{
					g.DrawString(title, large, Brushes.Black, new RectangleF(left, 16, Width - left - 10, 50));
				}
				g.DrawString(description, Font, Brushes.Black, new RectangleF(left, 70, Width - left - 10, 60));
			}
		}
	}

	/// <summary>
	/// Shows its pages one at a time above a bar of Back, Next and Cancel buttons.
	/// </summary>
	public class Wizard : UserControl
	{
		public class BeforeSwitchPagesEventArgs : EventArgs
		{
		}

		public class AfterSwitchPagesEventArgs : EventArgs
		{
		}

		public delegate void BeforeSwitchPagesEventHandler(object sender, BeforeSwitchPagesEventArgs e);
		public delegate void AfterSwitchPagesEventHandler(object sender, AfterSwitchPagesEventArgs e);

		public event BeforeSwitchPagesEventHandler BeforeSwitchPages;
		public event AfterSwitchPagesEventHandler AfterSwitchPages;
		public event EventHandler Finish;

		private const int barHeight = 48;
		private List<WizardPage> pages = new List<WizardPage>();
		private WizardPage selectedPage;
		private Button bttn_back = new Button();
		private Button bttn_next = new Button();
		private Button bttn_cancel = new Button();

		public Wizard()
		{
			// Fills the form, so the button bar stays in view when the form is scaled to its font.
			this.Dock = DockStyle.Fill;
			bttn_back.Text = "< Back";
			bttn_back.Click += new EventHandler(this.BackClick);
			bttn_next.Text = "Next >";
			bttn_next.Click += new EventHandler(this.NextClick);
			bttn_cancel.Text = "Cancel";
			bttn_cancel.Click += new EventHandler(this.CancelClick);
			this.Controls.AddRange(new Control[] {bttn_back, bttn_next, bttn_cancel});
		}

		/// <summary>
		/// The pages in wizard order.
		/// </summary>
		public List<WizardPage> Pages
		{
			get { return pages; }
		}

		public WizardPage SelectedPage
		{
			get { return selectedPage; }
		}

		public bool NextEnabled
		{
			get { return bttn_next.Enabled; }
			set { bttn_next.Enabled = value; }
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if(pages.Count > 0)
			{
				showPage(0);
			}
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			int barTop = Height - barHeight;
			foreach(WizardPage page in pages)
			{
				page.SetBounds(0, 0, Width, barTop);
			}
			bttn_back.SetBounds(Width - 250, barTop + 13, 75, 23);
			bttn_next.SetBounds(Width - 175, barTop + 13, 75, 23);
			bttn_cancel.SetBounds(Width - 88, barTop + 13, 75, 23);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - barHeight, Width, Height - barHeight);
		}

		private void showPage(int index)
		{
			selectedPage = pages[index];
			foreach(WizardPage page in pages)
			{
				page.Visible = page == selectedPage;
			}
			bttn_back.Enabled = index > 0;
			bttn_next.Text = index == pages.Count - 1 ? "Finish" : "Next >";
			PerformLayout();
		}

		/// <summary>
		/// Raises BeforeSwitchPages on the page being left, shows the other one, turns Next on
		/// again and raises AfterSwitchPages on the page now shown.
		/// </summary>
		private void switchPage(int index)
		{
			if(BeforeSwitchPages != null)
			{
				BeforeSwitchPages(this, new BeforeSwitchPagesEventArgs());
			}
			showPage(index);
			NextEnabled = true;
			if(AfterSwitchPages != null)
			{
				AfterSwitchPages(this, new AfterSwitchPagesEventArgs());
			}
		}

		private void BackClick(object sender, EventArgs e)
		{
			switchPage(pages.IndexOf(selectedPage) - 1);
		}

		private void NextClick(object sender, EventArgs e)
		{
			int index = pages.IndexOf(selectedPage);
			if(index < pages.Count - 1)
			{
				switchPage(index + 1);
				return;
			}

			Form form = FindForm();
			if(Finish != null)
			{
				Finish(this, EventArgs.Empty);
			}
			// The Finish handler may have closed the form already.
			if(form != null && !form.IsDisposed)
			{
				form.Close();
			}
		}

		private void CancelClick(object sender, EventArgs e)
		{
			FindForm().Close();
		}
	}
}

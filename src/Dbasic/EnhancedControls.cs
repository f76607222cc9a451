using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
	/// <summary>
	/// The program's controls. Each has the name it is registered under, and AddEvents hands its
	/// events to the sub registered in htSubs under name + "_" + the event in lower case.
	/// </summary>
	public class CEnhancedForm : Form
	{
		private b4p b;
		private bool closing;
		public string name;
		public bool cancelClose;
		public Graphics graphics;

		public CEnhancedForm(b4p b)
		{
			this.b = b;
			this.graphics = CreateGraphics();
		}

		public void AddEvents()
		{
			FormClosing += new FormClosingEventHandler(Form_Closing);
		}

		// A Close called from the close sub itself is refused; the close that is running goes on.
		private void Form_Closing(object sender, FormClosingEventArgs e)
		{
			if (closing)
			{
				e.Cancel = true;
				return;
			}
			closing = true;
			try
			{
				b.RunSub(name + "_close");
			}
			finally
			{
				closing = false;
			}
			e.Cancel = cancelClose;
			cancelClose = false;
		}

		public new void Show()
		{
			if (b.mainForm == null)
				b.mainForm = this;
			base.Show();
		}

		public void close()
		{
			Close();
		}
	}

	public class CEnhancedPanel : Panel
	{
		private b4p b;
		public string name;

		public CEnhancedPanel(b4p b)
		{
			this.b = b;
		}

		public void AddEvents()
		{
			Click += delegate { b.RunSub(name + "_click"); };
		}
	}

	public class CEnhancedLabel : Label
	{
		public string name;

		// A label raises no events, so it keeps no b4p.
		public CEnhancedLabel(b4p b)
		{
		}

		public bool Transparent
		{
			get { return BackColor == Color.Transparent; }
			set { if (value) BackColor = Color.Transparent; }
		}
	}

	public class CEnhancedTextBox : TextBox
	{
		private b4p b;
		public string name;

		public CEnhancedTextBox(b4p b)
		{
			this.b = b;
		}

		public bool multiline
		{
			get { return Multiline; }
			set { Multiline = value; }
		}

		public void AddEvents()
		{
			LostFocus += delegate { b.RunSub(name + "_lostfocus"); };
		}
	}

	public class CEnhancedCheckBox : CheckBox
	{
		private b4p b;
		public string name;

		public CEnhancedCheckBox(b4p b)
		{
			this.b = b;
		}

		public void AddEvents()
		{
			Click += delegate { b.RunSub(name + "_click"); };
		}
	}

	public class CEnhancedButton : Button
	{
		private b4p b;
		public string name;

		public CEnhancedButton(b4p b)
		{
			this.b = b;
		}

		public void AddEvents()
		{
			Click += delegate { b.RunSub(name + "_click"); };
		}
	}

	public class CEnhancedNumUpDown : NumericUpDown
	{
		private b4p b;
		public string name;

		public CEnhancedNumUpDown(b4p b)
		{
			this.b = b;
		}

		public void AddEvents()
		{
			ValueChanged += delegate { b.RunSub(name + "_valuechanged"); };
		}
	}

	/// <summary>A menu entry; AddToObject puts it on the form's main menu or under another entry.</summary>
	public class CEnhancedMenu : MenuItem
	{
		private b4p b;
		public string name;

		public CEnhancedMenu(b4p b)
		{
			this.b = b;
		}

		public void AddToObject(string parent)
		{
			object o = b.htControls[parent];
			if (o is Form)
			{
				Form form = (Form)o;
				if (form.Menu == null)
					form.Menu = new MainMenu();
				form.Menu.MenuItems.Add(this);
			}
			else
				((MenuItem)o).MenuItems.Add(this);
		}

		public void AddEvents()
		{
			Click += delegate { b.RunSub(name + "_click"); };
		}
	}

	public class CEnhancedTimer : Timer
	{
		private b4p b;
		public string name;

		public CEnhancedTimer(b4p b)
		{
			this.b = b;
		}

		public void AddEvents()
		{
			Tick += delegate { b.RunSub(name + "_tick"); };
		}
	}
}

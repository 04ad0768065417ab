/*
 * Draws a heat map of named values as flat buttons in a scrolling flow panel: negatives are red,
 * zeros transparent and positives green, with opacity growing with magnitude. Callers add values
 * with AddElement or AddElementToken, then call ReDraw, which sorts the elements and builds one
 * button for each. UpdateElement then changes the text and colour of those existing buttons in
 * place, so ReDraw must have run first. _elements, the sign counters and the order of the buttons
 * in the panel must stay in step. Hovering over a button selects its token, and clicking opens a
 * market watch for it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AppLogs;
using Controls;
using Core;
using Core.Table;
using Symbols;
namespace Prog
{
	public class MarketMeterCtrl : UserControl
	{
		private System.ComponentModel.IContainer components;
		public readonly CFlowLayoutPanel MainPanel = new CFlowLayoutPanel();
		public string Suffix = "";
		private readonly Size _elementSize;

		/// <summary>
		/// Fixed capacity of 1000: adding a 1001st element throws IndexOutOfRangeException. Only
		/// the first _totalElements slots are in use.
		/// </summary>
		private readonly MmElement[] _elements = new MmElement[1000];
		private readonly SymCMenu _cMenuSym = new SymCMenu();
		private readonly ToolTip _tp = new ToolTip();
		public bool IsSortAscending;
		public bool FlagDecimal;
		private int _negatives;
		private bool _nodecimal;
		private int _positives;
		private int _totalElements;

		public MarketMeterCtrl()
		{
			InitializeComponent();

			//Initialize and add flowpanel
			MainPanel.Dock = DockStyle.Fill;
			MainPanel.FlowDirection = FlowDirection.LeftToRight;
			MainPanel.AutoScroll = true;
			Controls.Add(MainPanel);
			_elementSize = new Size(140, 38);
			EventManager.Add("Theme_Changed", ThemeChanged);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void ThemeChanged(object obj)
		{
			// The theme colour is set on the parent, not on this control; with no parent nothing
			// changes.
			if (Parent != null)
			{
				Parent.BackColor = Themes.Color1;
			}
		}

		public void AddElement(string name, float value)
		{
			var tmp = new MmElement(name, value, Color.Black);
			// Only values above or below zero are counted; a zero goes into neither counter and
			// ends up in the middle colour band.
			_elements[_totalElements++] = tmp;
			if (value > 0)
			{
				_positives++;
			}

			if (value < 0)
			{
				_negatives++;
			}
		}

		public void AddElementToken(string name, float value, int tk)
		{
			var tmp = new MmElement(name, value, tk, Color.Black);
			_elements[_totalElements++] = tmp;
			if (value > 0)
			{
				_positives++;
			}

			if (value < 0)
			{
				_negatives++;
			}
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			base.OnHandleDestroyed(e);
			EventManager.Remove("Theme_Changed", ThemeChanged);
		}

		public void UpdateElement(string sname, float newVal, bool noDecimal)
		{
			_nodecimal = noDecimal;
			int idx = 0;
			// Searches the elements in order by caption; the first match is used, and an unknown
			// caption returns without changes.
			while (idx < _totalElements && _elements[idx].Caption != sname)
			{
				idx++;
			}

			if (idx == _totalElements)
			{
				return;
			}

			// An unchanged value returns before any sorting or repainting.
			if (_elements[idx].key == newVal)
			{
				return;
			}

			// Adjust the sign counters only when the sign changes, so that _negatives + _positives
			// + zeros always equals _totalElements.
			if (_elements[idx].key == 0)
			{
				if (newVal > 0)
				{
					_positives++;
				}

				if (newVal < 0)
				{
					_negatives++;
				}
			}

			if (_elements[idx].key > 0)
			{
				if (newVal < 0)
				{
					_negatives++;
					_positives--;
				}

				if (newVal == 0)
				{
					_positives--;
				}
			}

			if (_elements[idx].key < 0)
			{
				if (newVal > 0)
				{
					_negatives--;
					_positives++;
				}

				if (newVal == 0)
				{
					_negatives--;
				}
			}

			_elements[idx].key = newVal;
			// Sorting can move elements, so the loops below rewrite every button, not only the one
			// that changed.
			SortElements();

			if (!IsSortAscending)
			{
				// In descending order the largest value comes first, so element i sits in control
				// _totalElements - i - 1. With 5 elements, element 0 (the smallest) is the last
				// button.
				for (int i = 0; i < _totalElements; i++)
				{
					if (Suffix.Length == 0)
					{
						if (noDecimal)
						{
							// The "0" format has no thousands separators: 1234.6 shows as "1235"
							// instead of "1,235".
							MainPanel.Controls[_totalElements - i - 1].Text = $"{_elements[i].Caption} - {_elements[i].key.ToString("0")}";
						}
						else
						{
							MainPanel.Controls[_totalElements - i - 1].Text = $"{_elements[i].Caption} - {_elements[i].key.ToString("#,##0")}";
						}
					}
					else
					{
						MainPanel.Controls[_totalElements - i - 1].Text = $"{_elements[i].Caption} - {_elements[i].key.ToString("#,##0")}{Suffix}";
					}

					_tp.SetToolTip(MainPanel.Controls[_totalElements - i - 1], Symbols.Symbols.MarketName(_elements[i].token) + Environment.NewLine + MainPanel.Controls[_totalElements - i - 1].Text);
				}
			}
			else
			{
				for (int i = 0; i < _totalElements; i++)
				{
					if (Suffix.Length == 0)
					{
						if (noDecimal)
						{
							MainPanel.Controls[i].Text = $"{_elements[i].Caption} - {_elements[i].key.ToString("0")}";
						}
						else
						{
							MainPanel.Controls[i].Text = $"{_elements[i].Caption} - {_elements[i].key.ToString("#,##0")}";
						}
					}
					else
					{
						MainPanel.Controls[i].Text = $"{_elements[i].Caption} - {_elements[i].key.ToString("#,##0")}{Suffix}";
					}

					_tp.SetToolTip(MainPanel.Controls[i], Symbols.Symbols.MarketName(_elements[i].token) + Environment.NewLine + MainPanel.Controls[i].Text);
				}
			}

			ApplyElementsColor();
			if (IsSortAscending)
			{
				for (int i = 0; i < _totalElements; i++)
				{
					MainPanel.Controls[i].BackColor = _elements[i].color;
				}
			}
			else
			{
				for (int i = 0; i < _totalElements; i++)
				{
					MainPanel.Controls[_totalElements - i - 1].BackColor = _elements[i].color;
				}
			}
		}

		public void ReDraw()
		{
			// The loop runs backwards because disposing a child control removes it from the
			// panel's collection. Each button's menu and font are disposed first, since every
			// button gets its own.
			for (int i = MainPanel.Controls.Count - 1; i >= 0; i--)
			{
				Control old = MainPanel.Controls[i];
				old.ContextMenuStrip?.Dispose();
				old.Font.Dispose();
				old.Dispose();
			}

			MainPanel.Controls.Clear();
			SortElements();
			ApplyElementsColor();

			if (IsSortAscending)
			{
				for (int i = 0; i < _totalElements; i++)
				{
					// Ascending mode adds the smallest value first; the else branch adds the
					// largest first, which matches the index mapping UpdateElement uses.
					CreatElement(_elements[i].Caption, _elements[i].key, _elements[i].color, _elements[i].token);
				}
			}
			else
			{
				for (int i = _totalElements - 1; i >= 0; i--)
				{
					CreatElement(_elements[i].Caption, _elements[i].key, _elements[i].color, _elements[i].token);
				}
			}
		}

		private void CreatElement(string name, double value, Color bgColor, int tk)
		{
			var btn = new Button();
			btn.FlatStyle = FlatStyle.Flat;
			btn.Size = _elementSize;
			btn.BackColor = bgColor;
			btn.Font = new Font("Verdana", 8F, FontStyle.Bold);
			btn.Click += btn_Click;
			btn.MouseEnter += btn_MouseEnter;
			btn.ContextMenuStrip = _cMenuSym.MkMenu();
			value = Math.Round(value, 2);
			if (Suffix.Length == 0)
			{
				// FlagDecimal chooses the "0" format here, as noDecimal does in UpdateElement.
				if (FlagDecimal)
				{
					btn.Text = $"{name} - {value.ToString("0")}";
				}
				else
				{
					btn.Text = $"{name} - {value.ToString("#,##0")}";
				}
			}
			else
			{
				btn.Text = $"{name} - {value.ToString("#,##0")}{Suffix}";
			}

			_tp.SetToolTip(btn, Symbols.Symbols.MarketName(tk) + Environment.NewLine + btn.Text);
			try
			{
				MainPanel.Controls.Add(btn);
			}
			catch (Exception ex)
			{
				Logs.Write(ex);
			}
		}

		private void btn_MouseEnter(object sender, EventArgs e)
		{
			var btn = sender as Button;
			if (btn == null)
			{
				return;
			}

			object tk = new object();
			// The caption is everything before the first " - ", the separator used in every
			// button's text.
			string str = btn.Text.Substring(0, btn.Text.IndexOf(" - "));
			// Scans only the live elements. A caption that does not match any of them leaves tk
			// unset.
			for (int i = 0; i < _totalElements; i++)
			{
				if (_elements[i].Caption == str)
				{
					tk = _elements[i].token;
					break;
				}
			}

			// If no element matched, tk is a plain object whose text does not parse, so idx is 0
			// and the method returns without raising Add_MktSym.
			bool result = int.TryParse(tk.ToString(), out int idx);
			if (idx <= 0)
			{
				return;
			}

			_cMenuSym.selectedToken = idx;
			EventManager.Invoke("Add_MktSym", idx);
		}

		private void btn_Click(object sender, EventArgs e)
		{
			var btn = sender as Button;
			if (btn == null)
			{
				return;
			}

			object tk = new object();
			string str = btn.Text.Substring(0, btn.Text.IndexOf(" - "));
			for (int i = 0; i < _totalElements; i++)
			{
				if (_elements[i].Caption == str)
				{
					tk = _elements[i].token;
					break;
				}
			}

			// tk is the matching element's boxed token, or a plain object if no caption matched.
			WorkSpace.Manager.Create("marketwatch", tk, WindowsBound.Get("marketwatch"));
		}

		public void Clear()
		{
			while (_totalElements > 0)
			{
				// Slots are set to null from the top down until _totalElements reaches 0.
				_elements[--_totalElements] = null;
			}

			MainPanel.Controls.Clear();
			Suffix = "";
			_positives = _negatives = 0;
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// MarketMeterCtrl
			// 
			this.Name = "MarketMeterCtrl";
			this.ResumeLayout(false);

		}

		private void SortElements()
		{
			// Insertion sort by key in ascending order over the used slots; it is stable, so equal
			// keys keep the order they were added in.
			for (int i = 1; i < _totalElements; i++)
			{
				MmElement key = _elements[i];
				int j = i;
				for (; j > 0 && _elements[j - 1].key > key.key; j--)
				{
					_elements[j] = _elements[j - 1];
				}

				_elements[j] = key;
			}
		}

		private void ApplyElementsColor()
		{
			try
			{
				int divider = 240;
				// Negatives come first after sorting, so the most negative gets the deepest red.
				// With 3 negatives the step is 80 and the alphas are 165, 85 and 5.
				for (int i = 0; i < _negatives; i++)
				{
					divider -= 240 / _negatives;
					_elements[i].color = Color.FromArgb(divider + 5, Color.Red);
				}

				divider = 0;
				// Zeros get alpha 0, which makes them fully transparent.
				for (int i = _negatives; i < _totalElements - _positives; i++)
				{
					_elements[i].color = Color.FromArgb(divider, Color.Black);
				}

				if (_positives < 255)
				{
					// Green alpha rises by 255 / _positives per element: with 4 positives the
					// alphas are 63, 126, 189 and 252, and the largest value is the greenest.
					for (int i = _totalElements - _positives; i < _totalElements; i++)
					{
						divider += 255 / _positives;
						_elements[i].color = Color.FromArgb(divider, Color.Green);
					}
				}
				else
				{
					// With 255 or more positives, alpha rises by 1 per element up to 249 and then
					// stays there.
					int crtInc = 0;
					for (int i = _totalElements - _positives; i < _totalElements; i++)
					{
						crtInc++;
						if (crtInc < 250)
						{
							divider++;
						}

						_elements[i].color = Color.FromArgb(divider, Color.Green);
					}
				}
			}
			catch (Exception ex)
			{
				Logs.Write(ex);
			}
		}
	}
}

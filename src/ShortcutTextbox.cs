/*
 * Captures a keyboard shortcut and shows it as text such as "CTRL + SHIFT + A". Key presses go
 * through the KeyDown handler, which assigns the Keys property. SetKeys then checks the value and
 * calls UpdateText to redraw. The Alt, Ctrl and Shift setters also route through SetKeys. Every
 * key release raises OnTextChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Advanced_Library {
	public partial class ShortcutTextbox : UserControl {
		/// <summary>
		/// These equal the Keys.Alt, Keys.Control and Keys.Shift bits, so masking them out leaves
		/// the bare key code.
		/// </summary>
		const int ALT = 0x40000;
		const int CTRL = 0x20000;
		const int SHIFT = 0x10000;

        private Keys _Keys = Keys.None;

        public delegate void TextChanged();
        public event TextChanged OnTextChanged;
		public bool Alt {
			get { return (_Keys & (Keys)ALT) > 0; }
			// Clears the bit, sets it again if value is true, and passes the result through
			// SetKeys, which can reset the whole value to None when no accepted key code is
			// present.
			set { Keys = _Keys & ~((Keys)ALT) | (value ? (Keys)ALT : Keys.None); }
		}

		public bool Ctrl {
			get { return (_Keys & (Keys)CTRL) > 0; }
			set { Keys = _Keys & ~((Keys)CTRL) | (value ? (Keys)CTRL : Keys.None); }
		}

		public bool Shift {
			get { return (_Keys & (Keys)SHIFT) > 0; }
			set { Keys = _Keys & ~((Keys)SHIFT) | (value ? (Keys)SHIFT : Keys.None); }
		}

		public Keys KeyCode {
			get { return _Keys & ~(Keys)(ALT | CTRL | SHIFT); }
		}

		public Keys Keys {
			get { return _Keys; }
			set { SetKeys(value); }
		}
		private bool _NumbersAndCharOnly = false;

		public bool NumbersAndCharOnly {
			get { return _NumbersAndCharOnly; }
			set { _NumbersAndCharOnly = value; }
		}
		private bool _CheckAltControlShiftOnly;

		public bool CheckAltControlShiftOnly {
			get { return _CheckAltControlShiftOnly; }
			set { _CheckAltControlShiftOnly = value; }
		}
		private void SetKeys(Keys keys) {
			var keyCodeOnly = keys & ~(Keys)(ALT | CTRL | SHIFT);
			//this criteria are:
			// key A..Z
			// key 0..9
			// key F1..F24 and numpad 0..9 (unless NumbersAndCharOnly)
			bool shortcutIsNone = (keyCodeOnly == Keys.None);
			// Keeps only the modifier bits, so Ctrl+A is stored as Control.
			if (_CheckAltControlShiftOnly) _Keys = keys & (Keys.Shift | Keys.Control | Keys.Alt);
			else {
				if (!shortcutIsNone) {
					// Anything outside letters, top-row digits, F1–F24 and numpad digits is
					// rejected, and so are F-keys and numpad digits when NumbersAndCharOnly is
					// set; rejection clears the modifiers too.
					if (((keyCodeOnly >= Keys.F1 && keyCodeOnly <= Keys.F24) && !_NumbersAndCharOnly)
						|| ((keyCodeOnly >= Keys.NumPad0 && keyCodeOnly <= Keys.NumPad9) && !_NumbersAndCharOnly)
					   || (keyCodeOnly >= Keys.A && keyCodeOnly <= Keys.Z)
						|| (keyCodeOnly >= Keys.D0 && keyCodeOnly <= Keys.D9)) {
						_Keys = keys;
					} else {
						_Keys = Keys.None;
					}
				} else {
					_Keys = Keys.None;
				}
			}

			UpdateText();
		}
		public ShortcutTextbox() {
			InitializeComponent();
		}
		private void shortcutTextBox_KeyDown(object sender, KeyEventArgs e) {
			// Stops the typed character from reaching the inner text box, so its text comes only
			// from UpdateText.
			e.SuppressKeyPress = true;
            if (_CheckAltControlShiftOnly) Keys = e.Modifiers;
			else {
				// Other keys leave the previous shortcut in place.
				if (
					(((e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F24) && !_NumbersAndCharOnly)
					|| ((e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9) && !_NumbersAndCharOnly)
					|| (e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z)
					|| (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9))
					) {
					Alt = e.Alt;
					Ctrl = e.Control;
					Shift = e.Shift;
					Keys = e.KeyCode | (e.Alt ? (Keys)ALT : Keys.None) | (e.Control ? (Keys)CTRL : Keys.None) | (e.Shift ? (Keys)SHIFT : Keys.None);
				}
			}
		}
		void UpdateText() {
			string text = (Alt ? "ALT + " : "") + (Ctrl ? "CTRL + " : "") + (Shift ? "SHIFT + " : "");
			// Modifier-only shortcuts lose the trailing " + ", so "CTRL + SHIFT + " becomes "CTRL
			// + SHIFT".
			if (KeyCode == Keys.None && text.Length > 3)
				text = text.Substring(0, text.Length - 3);
			if (KeyCode != Keys.None || Keys == Keys.None) 
				text += (KeyCode >= Keys.D0 && KeyCode <= Keys.D9) ? KeyCode.ToString().Substring(KeyCode.ToString().Length - 1) : KeyCode.ToString();
			textbox.Text = text;
		}
		private void textbox_KeyUp(object sender, KeyEventArgs e) {
			// Raised on each key release, whether or not the shortcut changed.
			if(OnTextChanged!=null) OnTextChanged();
		}
	}
}

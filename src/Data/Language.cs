/*
 * Translates user-interface texts: _ returns the text unchanged when the current language is SWE
 * and otherwise looks it up through StaticData.GetLanguageValue. TranslateControl picks a
 * translator by the control's exact runtime type; for any other control it retitles forms that
 * derive directly from Form and then recurses into the direct children. Menu strips recurse
 * through nested menu items, tool strips and context menus change one level of items, and charts
 * change series legends and titles. The current language is written to and read back from a
 * registry key under the current user.
 */
using System;
using AirCon.Data;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Win32;

namespace AirCon.Data
{
	/// <summary>
	/// Translates the texts of the user interface into the current language.
	/// </summary>
	internal static class Language
	{
		// The languagecode for the current language
		public static LanguageCode CurrentLanguage = LanguageCode.SWE;

		/// <summary>
		/// Translates the control and all its child controls when the current language is not swedish.
		/// </summary>
		public static void TranslateControl(Control Ctrl)
		{
			if (Ctrl == null) return;
			Type ctype = Ctrl.GetType();

			// Exact type comparisons, so a subclass of Button, Label and so on matches none of
			// these and is handled as a container whose children are walked.
			if (ctype == typeof(Button))
			{
				TranslateButton((Button)Ctrl);
				return;
			}
			if (ctype == typeof(RadioButton))
			{
				TranslateRadioButton((RadioButton)Ctrl);
				return;
			}
			if (ctype == typeof(Label))
			{
				TranslateLabel((Label)Ctrl);
				return;
			}
			if (ctype == typeof(CheckBox))
			{
				TranslateCheckBox((CheckBox)Ctrl);
				return;
			}

			if (ctype == typeof(MenuStrip))
			{
				TranslateMenuStrip((MenuStrip)Ctrl);
				return;
			}

			if (ctype == typeof(ToolStrip))
			{
				TranslateToolStrip((ToolStrip)Ctrl);
				return;
			}

			if (ctype == typeof(Chart))
			{
				TranslateSerie((Chart)Ctrl);
				return;
			}

			// Only types whose immediate base is Form are retitled; Form itself, or a form derived
			// from another form class, keeps its caption.
			if (ctype.BaseType == typeof(System.Windows.Forms.Form))
			{
				System.Windows.Forms.Form frm = (Form)Ctrl;
				frm.Text = _(frm.Text);
			}

			// Walks the descendants of Ctrl in tab order and translates each child once; a child
			// translates its own children.
			Control LastCtrl = Ctrl.GetNextControl(Ctrl, true);
			for (; LastCtrl != null; LastCtrl = Ctrl.GetNextControl(LastCtrl, true))
			{
				if (LastCtrl.Parent == Ctrl)
					TranslateControl(LastCtrl);
			}
		}

		public static void TranslateMenuStrip(MenuStrip menu)
		{
			// The loop casts every top-level item to ToolStripMenuItem, so the strip must hold
			// only menu items.
			foreach (ToolStripMenuItem item in menu.Items)
			{
				translateMenuItem(item);
			}
		}

		private static void translateMenuItem(ToolStripMenuItem item)
		{
			item.Text = _(item.Text);
			item.ToolTipText = _(item.ToolTipText);
			foreach (ToolStripItem subItem in item.DropDownItems)
			{
				// Separators and other non-menu items in a drop-down are left untranslated and not
				// descended into.
				if (subItem.GetType() == typeof(ToolStripMenuItem))
					translateMenuItem((ToolStripMenuItem)subItem);
			}
		}

		public static void TranslateToolStrip(ToolStrip strip)
		{
			// Only the strip's own items are changed; drop-down children of those items are not
			// visited.
			foreach (ToolStripItem item in strip.Items)
			{
				item.Text = _(item.Text);
				item.ToolTipText = _(item.ToolTipText);
			}
		}

		public static void TranslateButton(Button btn)
		{
			btn.Text = _(btn.Text);
		}

		public static void TranslateRadioButton(RadioButton btn)
		{
			btn.Text = _(btn.Text);
		}

		public static void TranslateLabel(Label lbl)
		{
			lbl.Text = _(lbl.Text);
		}

		public static void TranslateCheckBox(CheckBox cb)
		{
			cb.Text = _(cb.Text);
		}

		public static void TranslateContextMenu(ContextMenuStrip menu)
		{
			foreach (ToolStripItem item in menu.Items)
			{
				item.Text = _(item.Text);
				item.ToolTipText = _(item.ToolTipText);
			}
		}

		public static void TranslateSerie(Chart chart)
		{
			foreach (Series serie in chart.Series)
			{
				serie.LegendText = _(serie.LegendText);
			}
			foreach (Title title in chart.Titles)
			{
				title.Text = _(title.Text);
			}
		}

		public static string _(string Source)
		{
			// SWE is the language the source texts are written in, so no lookup is needed.
			if (CurrentLanguage == LanguageCode.SWE)
				return Source;
			return StaticData.GetLanguageValue(Source);
		}

		public static string TranslateString(string Source)
		{
			return _(Source);
		}

		public static void SaveToRegistry()
		{
			// CreateSubKey opens the key or creates it, so this also works the first time, when
			// the key does not yet exist.
			RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\Syvolix");
			rk.SetValue("Langauge", CurrentLanguage.ToString());
			rk.Close();
		}

		public static void ReadFromRegistry()
		{
			RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\Syvolix");
			object rVal = rk.GetValue("Langauge");
			// With no stored value the language falls back to SWE; otherwise the stored text is
			// converted with EnumConverterEx.EnumValueFromDescription.
			if (rVal != null)
			{
				string sVal = rVal.ToString();
				CurrentLanguage = (LanguageCode)EnumConverterEx.EnumValueFromDescription(sVal, typeof(LanguageCode));
			}
			else
			{
				CurrentLanguage = LanguageCode.SWE;
			}
			rk.Close();
		}
	}
}

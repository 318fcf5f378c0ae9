/*
 * Localizes text from JSON resources bundled with the application. Init chooses English, Dutch or
 * German from the operating system's UI culture and loads that language into a flat dictionary of
 * keys and texts. PreferencesUpdated switches to the user's choice and reloads. Get reads that
 * dictionary, so LoadTranslations must have run first, and ProcessForm uses the texts of a form
 * and its controls as keys.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace GarreRia
{
    class Translation
    {
		public static Languages currentLanguage = Languages.EN;
        public static string[] availibleLanguages;
        public static Dictionary<string, string> translationDictionary;

        public static void Init()
        {
            LoadLocalLanguage();

            LoadTranslations();
        }

        private static void LoadLocalLanguage()
        {
			// InstalledUICulture is the culture the operating system was installed with, not the
			// current user's culture. Any language other than NL or DE falls back to English.
			switch(System.Globalization.CultureInfo.InstalledUICulture.TwoLetterISOLanguageName.ToUpper())
			{
				case "NL": currentLanguage = Languages.NL; break;
				case "DE": currentLanguage = Languages.DE; break;
				default: currentLanguage = Languages.EN; break;
			}
		}

        public static void PreferencesUpdated()
        {
			switch (Preferences.userPreferences.language.code)
			{
				case "nl": currentLanguage = Languages.NL; break;
				case "de": currentLanguage = Languages.DE; break;
				default: currentLanguage = Languages.EN; break;
			}

			LoadTranslations();
		}

        public static void LoadTranslations()
        {
			string json = GarreRia.Properties.Resources.en;
			switch (currentLanguage)
			{
				case Languages.NL: json = GarreRia.Properties.Resources.nl; break;
				case Languages.DE: json = GarreRia.Properties.Resources.de; break;
			}
			// Replaces the whole dictionary, so a language switch drops every key of the previous
			// language.
			translationDictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(json);
		}


		/// <summary>
		/// The identifier is lowercased but the resource is not, so Get("APP_DISABLED_ITSELF",
		/// "class.request-listener") tries class.request-listener.app_disabled_itself and then
		/// general.app_disabled_itself. If neither key exists, the identifier comes back unchanged,
		/// without formatting or name replacement. A found text goes through string.Format, so
		/// literal braces must be doubled and every placeholder needs a variable, or the call
		/// throws.
		/// </summary>
		public static string Get(string identifier, string resource = "general", string[] variables = null)
		{
			string specificIdentifier = resource + "." + identifier.ToLower();
			string generalIdentifier = "general." + identifier.ToLower();

			string translation = specificIdentifier;

			if (translationDictionary.ContainsKey(specificIdentifier))
			{
				translation = translationDictionary[specificIdentifier];
			}
			else if (translationDictionary.ContainsKey(generalIdentifier))
			{
				translation = translationDictionary[generalIdentifier];
			}
			else
			{
				return identifier;
			}

			variables = (variables == null ? new string[0] : variables);
			translation = string.Format(translation, variables);
			translation = translation.Replace("%APPNAME%", Partners.config.whitelabel ? Partners.config.name : "GarreRia");
			translation = translation.Replace("%PARTNERNAME%", Partners.config.name);

			return translation;
		}

        public static void ProcessForm(Form form)
        {
            if (form.Name == "frmDebug") return;

            string resource = "form." + form.Name.ToLower();
            
            foreach (Control control in form.Controls)
            {
                ProcessControl(control, resource);
            }
            form.Text = Get(form.Text, resource);
        }

        private static void ProcessControl(Control control, string resource)
        {
            if (control is Label || control is Button || control is LinkLabel || control is TabControl || control is GroupBox || control is CheckBox || control is RadioButton)
            {
                control.Text = Get(control.Text, resource);
            }

            if (control is TabControl)
            {
                foreach (TabPage page in ((TabControl)control).TabPages) {
                    page.Text = Get(page.Text, resource);
                }
            }

            if (control is ContextMenuStrip)
            {
                foreach (ToolStripItem item in ((ContextMenuStrip)control).Items)
                {
                    item.Text = Get(item.Text, resource);
                }
            }

            // TabPage derives from Panel, so the pages of a TabControl are descended into as well.
            // Children of other containers stay untranslated, and menu items are translated only
            // one level deep.
            if (control is Panel || control is TabControl || control is GroupBox)
            {
                foreach (Control childControl in control.Controls)
                {
                    ProcessControl(childControl, resource);
                }
            }
        }
    }
}

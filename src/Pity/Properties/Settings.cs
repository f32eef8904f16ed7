/*
 * Holds the program's persisted options as one shared, synchronized ApplicationSettingsBase
 * instance reached through Default. User-scoped values have setters: active item, NIP, printer
 * choice, print margins, scale, orientation and panel visibility. Application-scoped values
 * (server URLs and the test gate switch) have only getters, so they cannot be changed at run time
 * through this class.
 */
using System.Configuration;

namespace Pity.Properties
{
	/// <summary>
	/// Ustawienia programu. Ustawienia użytkownika zapisuje Save() w pliku ustawień użytkownika;
	/// adresy serwerów i wybór bramki testowej są ustawieniami aplikacji (tylko do odczytu).
	/// Wartości domyślne: DefaultSettingValue.
	/// </summary>
	internal sealed class Settings : ApplicationSettingsBase
	{
		/// <summary>
		/// Synchronized wraps the single instance so that reads and writes from different threads
		/// are serialized; every caller shares this one object.
		/// </summary>
		private static Settings defaultInstance = (Settings)Synchronized(new Settings());

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string Active
		{
			// Each indexer key must equal its property name, because ApplicationSettingsBase finds
			// the setting by that name; a mismatch fails at run time, not at compile time.
			get { return (string)this["Active"]; }
			set { this["Active"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string Nip
		{
			get { return (string)this["Nip"]; }
			set { this["Nip"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string DefaultPrinterName
		{
			get { return (string)this["DefaultPrinterName"]; }
			set { this["DefaultPrinterName"] = value; }
		}

		/// <summary>
		/// DefaultSettingValue strings are converted to the property type on first read, so "-1"
		/// becomes int -1 here, "True" becomes bool true and "100" below becomes decimal 100.
		/// </summary>
		[UserScopedSetting]
		[DefaultSettingValue("-1")]
		public int DefaultPrinterDuplex
		{
			get { return (int)this["DefaultPrinterDuplex"]; }
			set { this["DefaultPrinterDuplex"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool DefaultPrintSettings
		{
			get { return (bool)this["DefaultPrintSettings"]; }
			set { this["DefaultPrintSettings"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("0")]
		public decimal PrintSettingsMarginLeft
		{
			// The getters cast the boxed value straight to the declared type, so the stored value
			// must keep that type; both margins and PrintSettingsScale are decimal, not int.
			get { return (decimal)this["PrintSettingsMarginLeft"]; }
			set { this["PrintSettingsMarginLeft"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("0")]
		public decimal PrintSettingsMarginTop
		{
			get { return (decimal)this["PrintSettingsMarginTop"]; }
			set { this["PrintSettingsMarginTop"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("100")]
		public decimal PrintSettingsScale
		{
			get { return (decimal)this["PrintSettingsScale"]; }
			set { this["PrintSettingsScale"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("0")]
		public int PrintSettingsElementy
		{
			get { return (int)this["PrintSettingsElementy"]; }
			set { this["PrintSettingsElementy"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool PrintSettingsPionowo
		{
			get { return (bool)this["PrintSettingsPionowo"]; }
			set { this["PrintSettingsPionowo"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool PageThumbsVisible
		{
			get { return (bool)this["PageThumbsVisible"]; }
			set { this["PageThumbsVisible"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool PageLinkVisible
		{
			get { return (bool)this["PageLinkVisible"]; }
			set { this["PageLinkVisible"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool MessageToolVisible
		{
			get { return (bool)this["MessageToolVisible"]; }
			set { this["MessageToolVisible"] = value; }
		}

		/// <summary>
		/// Application-scoped settings have no setter; their values come from the application
		/// configuration, and the attribute default is used when the configuration has none.
		/// </summary>
		[ApplicationScopedSetting]
		[DefaultSettingValue("http://127.0.0.1:8765/")]
		public string Updates_URL
		{
			get { return (string)this["Updates_URL"]; }
		}

		[ApplicationScopedSetting]
		[DefaultSettingValue("http://localhost/pomoc/")]
		public string HelpOnline_URL
		{
			get { return (string)this["HelpOnline_URL"]; }
		}

		[ApplicationScopedSetting]
		[DefaultSettingValue("True")]
		public bool TestGate
		{
			get { return (bool)this["TestGate"]; }
		}

		[ApplicationScopedSetting]
		[DefaultSettingValue("http://127.0.0.1:8766/uslugi/dokumenty")]
		public string TestGate_URL
		{
			get { return (string)this["TestGate_URL"]; }
		}
	}
}

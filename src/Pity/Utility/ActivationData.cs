namespace Utility
{
	/// <summary>
	/// Zawartość pliku licencji pr1102.xml: obie wartości zaszyfrowane przez CryptFunction.Encrypt.
	/// KeyInfo to godzina i minuta zapisu (albo "start" w pliku instalacyjnym), AppInfo rodzaj licencji.
	/// </summary>
	public class ActivationData
	{
		public string KeyInfo { get; set; }
		public string AppInfo { get; set; }
	}
}

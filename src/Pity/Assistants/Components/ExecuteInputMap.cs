namespace Pity.Assistants.Components
{
	/// <summary>
	/// Klasa zawiera zdarzenie które będzie wywoływane przez system.
	/// Będize wykonane w przypadu gdy wybrany bedzie asystent.
	/// Zatem w tym miejscu można ustawać pola w dokumencie które chcemy wyliczyć.
	/// Wykonane zostanie głównium asystencie.
	/// </summary>
	public class ExecuteInputMap
	{
		public delegate void ExecuteDelegate(Document doc);

		public event ExecuteDelegate OnExecute;

		/// <summary>
		/// Does nothing without subscribers; handlers receive the document and set its computed
		/// fields.
		/// </summary>
		public void Execute(Document doc)
		{
			if (OnExecute != null)
				OnExecute(doc);
		}
	}
}

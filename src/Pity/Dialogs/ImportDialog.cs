/*
 * Import dialog that lets the user choose between a file from the previous program version and the
 * clipboard. Open prefills the file path from the registry, the radio buttons enable or disable
 * the file controls, and Save asks for confirmation.
 */
using System;
using System.IO; 
using Utility; 


namespace Pity.Dialogs
{
    public partial class ImportDialog : BaseDialog
    {
		public string TextFromOpenTextBox
		{
			get{return openTextBox1.ControlText;}
		}

		/// <summary>
		/// True when the previous-version option is selected, meaning import from the file in
		/// TextFromOpenTextBox.
		/// </summary>
		public bool ZPliku
		{
			get
			{
				return radiopreview.Checked;
			}
		}


        public ImportDialog()
        {
            InitializeComponent();
        }

		private void openTextBox1_ButtonClick(object sender)
		{
			System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
			
			openFileDialog.Filter = "xml pliki (*.xml)|*.xml|Wszystkie pliki (*.*)|*.*";
			// FilterIndex is 1-based, so the xml filter is preselected.
			openFileDialog.FilterIndex = 1;
			openFileDialog.InitialDirectory = @"c:\";
			openFileDialog.Multiselect = false;
			openFileDialog.RestoreDirectory = true;

			if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				openTextBox1.ControlText = openFileDialog.FileName;
			}

			openFileDialog.Dispose();
		}



		protected override void Save()
		{
			if (CommonComponents.CommonDialogs.MessageBoxYesNo("Czy rzeczywiście chcesz zaimportować dane podatników?") == System.Windows.Forms.DialogResult.No)
			{
				// Answering No clears save; any other answer leaves it as it was.
				save = false;
			}
		}

		protected override void Open()
		{
			string version = string.Empty;
			version = "PIT-OPP 2010";
 
			// Any exception from the registry lookup or the path check only changes the
			// description text, and base.Open still runs.
			try
			{
				if (File.Exists(Utility.RegistryInfo.GetPathToLastVersion(version) + @"Data\Podatnicy.xml"))
				{
					openTextBox1.ControlText = Utility.RegistryInfo.GetPathToLastVersion(version) + @"Data\Podatnicy.xml";
				}
			}
			catch 
			{
 				lblOpis.Text = "Nie udało się odnaleść pliku importu z poprzedniej wersji programu.\nMożesz wskazać plik importu ręcznie";
			}

			base.Open();
		}

		void HidePlik(bool visible)
		{
			label1.Enabled = visible;
			openTextBox1.Enabled = visible;
			lblOpis.Enabled = visible;
		}

		private void radiopreview_CheckedChanged(object sender, EventArgs e)
		{
			HidePlik(true);
		}

		private void radiocliboard_CheckedChanged(object sender, EventArgs e)
		{
			HidePlik(false);
		}



    }
	
}

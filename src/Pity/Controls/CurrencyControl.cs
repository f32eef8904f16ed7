using System;
using System.ComponentModel;
using System.Globalization;

namespace Pity.Controls
{
	/// <summary>
	/// Amount box: Value follows the typed text as it changes (so Leave handlers read the new
	/// amount) and is shown with two decimals, "1 234,56", once the box is left. An empty box is
	/// 0,00; text that is no amount is marked with the error provider and leaves Value as it was.
	/// </summary>
	public class CurrencyControl : global::Controls.BaseTextBox
	{
		private decimal m_value;

		public CurrencyControl()
			: base()
		{
			TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			Text = m_value.ToString("N2");
		}

		public decimal Value
		{
			get { return m_value; }
			set
			{
				m_value = value;
				Text = value.ToString("N2");
			}
		}

		private bool ParseText(out decimal value)
		{
			value = 0;
			return Text.Trim().Length == 0 || decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			decimal value;
			if (ParseText(out value))
			{
				m_value = value;
			}
			base.OnTextChanged(e);
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			decimal value;
			if (ParseText(out value))
			{
				m_err.SetError(this, "");
				Value = value;
			}
			else
			{
				m_err.SetError(this, "Niepoprawna kwota");
			}
			base.OnValidating(e);
		}
	}
}

/*
 * Holds event data made of a document, a field name and a value, plus a checkbox subclass that
 * keeps a reference to a PageField.
 */
using System;


namespace Pity
{
    public class PageFieldEventArgs : EventArgs
    {
        private Document document;
        private object val;
        private string fieldName=string.Empty;
        public PageFieldEventArgs(Document document, string fieldName, object v)
        {
            this.document = document;
            this.fieldName = fieldName;
            this.val = v;
        }

        public Document Document { get { return this.document; } }
        public object Value { get { return this.val; } }
        public string FieldName { get { return this.fieldName; } }
    }

    public class CheckBoxEx : System.Windows.Forms.CheckBox
    {
        /// <summary>
        /// Remains null until assigned by the code that creates the checkbox.
        /// </summary>
        public PageField PageField { get; set; }
    }
}

/*
 * Holds one customer record: an internal number, a customer number, a company name, a product key
 * with its own internal number, and the list of products that can be chosen for the customer. Each
 * property is a plain get/set over a field with no checks. The component-model attributes show the
 * properties in a property grid under one category, with defaults equal to the constructor's
 * values.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace IxlaVia.Components
{
    public class Kunde
    {
        private string _KDNR;
        private string _Name;
        private string _ProductKey;
        private int _ProductKeyID;
        private int _ID;
        private List<Product> _ProductList;

        #region Constants
        private const string cProjectName = "IxlaVia.Components";
        private const string cClassName = "Kunde";
        private const string cTitle = "Contoso-EVRATIX";

        #endregion

        /// <summary>
        /// Both internal numbers start at -1 and the strings start empty, matching the
        /// DefaultValue(-1) and DefaultValue("") attributes below. The product list starts empty
        /// rather than null.
        /// </summary>
        public Kunde()
        {
            _ID = -1;
            _KDNR = "";
            _Name = "";
            _ProductKey = "";
            _ProductKeyID = -1;
            this._ProductList = new List<Product>();
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(-1)]
        [Category("Verhalten")]
        [Description("Bestimmt die interne Nummer des Objektes.")]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt die Kundennummer.")]
        public string KDNR
        {
            get { return _KDNR; }
            set { _KDNR = value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt den Namen der Firma.")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt den angegebenen Produktkey.")]
        public string ProductKey
        {
            get { return this._ProductKey; }
            set { this._ProductKey = value; }
        }

        /// <summary>
        /// This is the only property without a DefaultValue. The getter returns the live list, so
        /// callers that add products change this customer, and the setter accepts null.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Verhalten")]
        [Description("Bestimmt eine Liste mit den auswählbaren Produkten.")]
        public List<Product> ProductList
        {
            get { return this._ProductList; }
            set { this._ProductList = value; }
        }

        /// <summary>
        /// This is kept apart from ProductKey, and nothing in this class ties the two together, so
        /// setting one leaves the other unchanged.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(-1)]
        [Category("Verhalten")]
        [Description("Bestimmt die interne Nummer des Produkt-Keys.")]
        public int ProductKeyID
        {
            get { return this._ProductKeyID; }
            set { this._ProductKeyID = value; }
        }
    }

}

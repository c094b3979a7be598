namespace DrataTec.Controls.MessageDialog
{
    ///<summary>
    ///Gibt an, welches Symbol in einem Meldungsfenster angezeigt wird
    ///</summary>
    enum MessageDialogIcon
    {
        ///<summary>
        ///Das Meldungsfeld enthält ein Symbol, das aus einem kleinen Buchstaben i in einem Kreis besteht.
        ///</summary>
        Information=4,
        ///<summary>
        ///Das Meldungsfeld enthält ein Symbol, das sich aus einem Ausrufungszeichen in einem gelben Dreieck zusammensetzt.
        ///</summary>
        Warning=7,
        ///<summary>
        ///Das Nachrichtenfeld enthält ein Symbol, das sich aus dem Buchstaben X in einem roten Kreis zusammensetzt.
        ///</summary>
        Error=1,
        /// <summary>
        /// Values are explicit, unordered and differ from MessageBoxIcon, so convert by name rather
        /// than by cast.
        /// </summary>
        Exclamation=2,
        Question=6,
        Hand=3,
        /// <summary>
        /// Zero, so an unset field means Asterisk, not None.
        /// </summary>
        Asterisk=0,
        None=5,
        Custom=8,
        Shield=9,
    }
}

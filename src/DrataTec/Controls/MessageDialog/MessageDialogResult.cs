namespace DrataTec.Controls.MessageDialog
{
    ///<summary>
    ///Gibt an, welche Schaltfläche ein Benutzer in einem Meldungsfenster anklickt
    ///</summary>
    enum MessageDialogResult
    {
        ///<summary>
        ///Das Nachrichtenfenster enthält keine Schaltflächen, die auf dem Bildschirm angezeigt werden.
        ///</summary>
        None=0,
        ///<summary>
        ///Die Meldung enthält eine Schaltfläche, die die Beschriftung OK aufweist.
        ///</summary>
        OK=1,
        ///<summary>
        ///Die Meldung enthält eine Schaltfläche, die die Beschriftung Cancel aufweist.
        ///</summary>
        Cancel=2,
        ///<summary>
        ///Das Nachrichtenfenster enthält eine Schaltfläche, die die Beschriftung Abort aufweist.
        ///</summary>
        Abort=3,
        ///<summary>
        ///Das Nachrichtenfenster enthält eine Schaltfläche, die die Beschriftung Retry aufweist.
        ///</summary>
        Retry=4,
        ///<summary>
        ///Die Meldung enthält eine Schaltfläche, die die Beschriftung Ignore aufweist.
        ///</summary>
        Ignore=5,
        ///<summary>
        ///Für die Anzeige in einem Nachrichtenfenster wurde eine Schaltfläche ausgewählt, die die Beschriftung Yes aufweist.
        ///</summary>
        Yes=6,
        ///<summary>
        ///Für die Anzeige in einem Nachrichtenfenster wurde eine Schaltfläche ausgewählt, die die Beschriftung No aufweist.
        ///</summary>
        No=7,
    }
}

namespace IxlaVia.Controls.ComponentList
{
	/// <summary>
	/// Click eines Eintrags der ComponentListItemList: die Nummer des Eintrags und die Mausdaten.
	/// </summary>
	internal delegate void ComponentListItemEventHandler(object sender, ComponentListItemEventArgs e, System.Windows.Forms.MouseEventArgs Mouse);
}

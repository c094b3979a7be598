namespace DrataTec.Constants
{
    /// <summary>
    /// Mögliche Zustände für den Wettertyp
    /// </summary>
    enum WeatherState
    {
        /// <summary>
        /// Schnee is 0, so an unset field of this type reads as Schnee.
        /// </summary>
        Schnee,
        Schneeregen,
        Hagel,
        Gewitter,
        StarkerRegen,
        LeichterRegen,
        Schauer,
        StarkBewoelkt,
        LeichtBewoelkt,
        Sonnig,
        Nebel,
    }
}

/*
 * Gathers place, internet-provider and weather data, for the machine's public IP or for given
 * coordinates, by downloading from public web services and picking values out of the returned JSON
 * text. Each constructor first gives every field a start value, then runs SetLocationInformation,
 * SetProviderInformation and SetWeatherInformation in that order. The weather step reads
 * Breitengrad and Laengengrad, so it has to come after the location step. All requests share one
 * DownloadClient and one Proxy2: the proxy is applied again before every download, and each URL is
 * passed through ServerAdresse.URL with the same setting name. Responses are not parsed as JSON.
 * Braces, quotes and line breaks are stripped, then the text is split on commas and colons. Every
 * Set method catches and reports its own exceptions, so a failed service leaves its values at
 * their start values.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Function
{
    /// <summary>
    /// All public properties have private setters, so values change only through the Set methods
    /// below, and reading a property never starts a request.
    /// </summary>
    internal class Location
    {
        /// <summary>
        /// Place fields filled by SetLocationInformation. The two doubles hold degrees parsed with
        /// the invariant culture; the others start as empty text or 0.
        /// </summary>
        private string _Land;
        private string _Region;
        private string _LaenderCode;
        private string _Stadt;
        private string _Postleitzahl;
        private double _Breitengrad;
        private double _Laengengrad;
        private string _Zeitzone;
        /// <summary>
        /// Provider is written only by SetProviderInformation, and IP only by the IP branch of
        /// SetLocationInformation.
        /// </summary>
        private string _Provider;
        private string _IP;

        /// <summary>
        /// Written only by SetWorldLocationID, which no constructor calls, so it stays 0 until a
        /// caller runs it.
        /// </summary>
        private int _WoeID;

        /// <summary>
        /// Weather fields written by SetWeatherInformation. Each int starts at -100 and keeps that
        /// value when the response yields nothing for it.
        /// </summary>
        private int _Temperatur;
        private DrataTec.Constants.WeatherState _WetterZustand;
        private int _Niederschlag;
        private int _Luftfeuchtigkeit;
        private int _Windstaerke;
        private int _MaxTemp;
        private int _MinTemp;

        /// <summary>
        /// One client and one proxy helper shared by every request. SetProxyToObject receives the
        /// client by reference before each download, so every method downloads through whatever
        /// client this field holds at that moment.
        /// </summary>
        private DrataTec.Components.DownloadClient DLClient;
        private Proxy2 DLProxy;

        /// <summary>
        /// Passed to ErrorF.Show, together with the name from ErrorF.GetCalledMethod, to label
        /// reported errors.
        /// </summary>
        private const string cProjectName = "DrataTec.Function";
        private const string cClassName = "Location";

        /// <summary>
        /// The setting (ServerAdresse) whose address, when set, stands for every service asked here.
        /// </summary>
        private const string cSetting = "Location";

        /// <summary>
        /// Describes the machine by its public IP: the place comes from an IP lookup, then provider
        /// and weather data follow for the coordinates that lookup returned.
        /// </summary>
        public Location()
        {
            this._Land = "";
            this._Region = "";
            this._LaenderCode = "";
            this._Stadt = "";
            this._Postleitzahl = "";
            this._Breitengrad = 0;
            this._Laengengrad = 0;
            this._Zeitzone = "";
            this._Provider = "";
            this._IP = "";
            this._WoeID = 0;
            // -100 marks a weather value not yet read. The lookups overwrite it only when the
            // response contains the value.
            this._Temperatur = -100;
            this._WetterZustand = DrataTec.Constants.WeatherState.Sonnig;
            this._Niederschlag = -100;
            this._Luftfeuchtigkeit = -100;
            this._Windstaerke = -100;
            this._MaxTemp = -100;
            this._MinTemp = -100;
            // Created before the lookups because every Set method downloads through these two
            // objects.
            this.DLClient = new DrataTec.Components.DownloadClient();
            this.DLProxy = new Proxy2();
            try
            {
                // Order matters here: SetWeatherInformation builds its URL from Breitengrad and
                // Laengengrad, which this call fills. If the location step fails, the weather
                // request asks for latitude 0 and longitude 0.
                this.SetLocationInformation(true, 0, 0);
                this.SetProviderInformation();
                this.SetWeatherInformation();
            }
            catch (System.Exception ex)
            {
                // Catches errors that escape the Set methods' own catch blocks. Constructor errors
                // are shown as a MessageBox, while Set-method errors go to the debug console.
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-STATION");
            }
        }

        /// <summary>
        /// With bWithoutIP true, the public-IP lookup is skipped: SetLocationInformation gets bIP
        /// false and zero coordinates and takes its reverse-geocode branch without coordinates.
        /// With false, it behaves like the parameterless constructor.
        /// </summary>
        public Location(bool bWithoutIP)
        {
            this._Land = "";
            this._Region = "";
            this._LaenderCode = "";
            this._Stadt = "";
            this._Postleitzahl = "";
            this._Breitengrad = 0;
            this._Laengengrad = 0;
            this._Zeitzone = "";
            this._Provider = "";
            this._IP = "";
            this._WoeID = 0;
            this._Temperatur = -100;
            this._WetterZustand = DrataTec.Constants.WeatherState.Sonnig;
            this._Niederschlag = -100;
            this._Luftfeuchtigkeit = -100;
            this._Windstaerke = -100;
            this._MaxTemp = -100;
            this._MinTemp = -100;
            this.DLClient = new DrataTec.Components.DownloadClient();
            this.DLProxy = new Proxy2();
            try
            {
                this.SetLocationInformation(!bWithoutIP, 0, 0);
                this.SetProviderInformation();
                this.SetWeatherInformation();
            }
            catch (System.Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-STATION");
            }
        }

        /// <summary>
        /// Looks up place names and weather for given coordinates; longitude comes first in the
        /// parameter list. Passing 0 for both falls through to the coordinate-free branch of
        /// SetLocationInformation rather than a lookup of point 0,0.
        /// </summary>
        public Location(double lon, double lat)
        {
            this._Land = "";
            this._Region = "";
            this._LaenderCode = "";
            this._Stadt = "";
            this._Postleitzahl = "";
            this._Breitengrad = 0;
            this._Laengengrad = 0;
            this._Zeitzone = "";
            this._Provider = "";
            this._IP = "";
            this._WoeID = 0;
            this._Temperatur = -100;
            this._WetterZustand = DrataTec.Constants.WeatherState.Sonnig;
            this._Niederschlag = -100;
            this._Luftfeuchtigkeit = -100;
            this._Windstaerke = -100;
            this._MaxTemp = -100;
            this._MinTemp = -100;
            this.DLClient = new DrataTec.Components.DownloadClient();
            this.DLProxy = new Proxy2();
            try
            {
                // Stored before the lookup so the weather step still has these coordinates if the
                // reverse-geocode request fails. A successful response may overwrite them with its
                // own latitude and longitude values.
                this.Laengengrad = lon;
                this.Breitengrad = lat;

                this.SetLocationInformation(false, lon, lat);
                this.SetProviderInformation();
                this.SetWeatherInformation();
            }
            catch (System.Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-STATION");
            }
        }

        public string Land
        {
            get
            {
                return _Land;
            }

            private set
            {
                _Land = value;
            }
        }

        public string Region
        {
            get
            {
                return _Region;
            }

            private set
            {
                _Region = value;
            }
        }

        public string LaenderCode
        {
            get
            {
                return _LaenderCode;
            }

            private set
            {
                _LaenderCode = value;
            }
        }

        public string Stadt
        {
            get
            {
                return _Stadt;
            }

            private set
            {
                _Stadt = value;
            }
        }

        public string Postleitzahl
        {
            get
            {
                return _Postleitzahl;
            }

            private set
            {
                _Postleitzahl = value;
            }
        }

        /// <summary>
        /// Latitude in degrees; SetWeatherInformation and SetWorldLocationID read it through this
        /// property to build their queries.
        /// </summary>
        public double Breitengrad
        {
            get
            {
                return _Breitengrad;
            }

            private set
            {
                _Breitengrad = value;
            }
        }

        public double Laengengrad
        {
            get
            {
                return _Laengengrad;
            }

            private set
            {
                _Laengengrad = value;
            }
        }

        public string Zeitzone
        {
            get
            {
                return _Zeitzone;
            }

            private set
            {
                _Zeitzone = value;
            }
        }

        /// <summary>
        /// Text taken from the geo entry of the provider lookup, or empty if that lookup found
        /// none.
        /// </summary>
        public string Provider
        {
            get
            {
                return _Provider;
            }

            private set
            {
                _Provider = value;
            }
        }

        /// <summary>
        /// Set only when the IP branch of SetLocationInformation got an address, even if the
        /// geolocation download for it returned nothing.
        /// </summary>
        public string IP
        {
            get
            {
                return _IP;
            }

            private set
            {
                _IP = value;
            }
        }

        public int WoeID
        {
            get
            {
                return _WoeID;
            }

            private set
            {
                _WoeID = value;
            }
        }
        /// <summary>
        /// Current temperature rounded to int, or -100 if the current-weather response gave no
        /// numeric value.
        /// </summary>
        public int Temperatur
        {
            get
            {
                return _Temperatur;
            }

            private set
            {
                _Temperatur = value;
            }
        }

        /// <summary>
        /// Starts as Sonnig, the same state that weather code 0 sets.
        /// </summary>
        public DrataTec.Constants.WeatherState WetterZustand
        {
            get
            {
                return _WetterZustand;
            }

            private set
            {
                _WetterZustand = value;
            }
        }

        /// <summary>
        /// Mean of the hourly precipitation values times 100, taken over the hours above 0 among
        /// the first 24 and rounded; 0 when none of those hours is above 0.
        /// </summary>
        public int Niederschlag
        {
            get
            {
                return _Niederschlag;
            }

            private set
            {
                _Niederschlag = value;
            }
        }

        /// <summary>
        /// Rounded mean relative humidity over the hours with a value above 0 among the first 24
        /// hourly values.
        /// </summary>
        public int Luftfeuchtigkeit
        {
            get
            {
                return _Luftfeuchtigkeit;
            }

            private set
            {
                _Luftfeuchtigkeit = value;
            }
        }

        public int Windstaerke
        {
            get
            {
                return _Windstaerke;
            }

            private set
            {
                _Windstaerke = value;
            }
        }

        /// <summary>
        /// Lowest of the first 24 hourly temperatures, each rounded to int before comparing;
        /// MaxTemp is the highest by the same rule.
        /// </summary>
        public int MinTemp
        {
            get
            {
                return _MinTemp;
            }

            private set
            {
                _MinTemp = value;
            }
        }

        public int MaxTemp
        {
            get
            {
                return _MaxTemp;
            }

            private set
            {
                _MaxTemp = value;
            }
        }

        /// <summary>
        /// Fills the place fields from one of three sources chosen by the arguments. With bIP true,
        /// it asks an IP geolocation service about the current public IP. Otherwise, if both
        /// coordinates are 0, it sends a reverse-geocode request without coordinates; otherwise it
        /// sends one with latitude and longitude in the query. Each branch flattens the response
        /// and assigns fields by key, so fields the response lacks keep their previous values.
        /// </summary>
        public void SetLocationInformation(bool bIP, double dblLon, double dblLat)
        {
            try
            {
                // ServicePointManager.SecurityProtocol is static, so this setting holds for every
                // later request in the process, not just the ones made here.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                if (bIP)
                {
                    var CurrentIP = this.GetCurrentIP();
                    // GetCurrentIP returns empty text on failure. In that case no request is made
                    // and IP is left unchanged.
                    if (CurrentIP != "")
                    {
                        // Proxy setup gets the service's base address, and the download below gets
                        // the full address with the IP appended to the json path.
                        this.DLProxy.SetProxyToObject(ref this.DLClient, ServerAdresse.URL("http://ip-api.com/", cSetting));
                        var result = this.DLClient.DownloadString(new System.Uri(ServerAdresse.URL("http://ip-api.com/json/" + CurrentIP, cSetting)));
                        if (result != "")
                        {
                            // Flattening: removing braces, double quotes (char 34) and line breaks
                            // turns {"city":"X","lat":1.5} into city:X,lat:1.5, which the comma
                            // and colon splits below cut into key and value pairs.
                            result = result.Replace("{", "");
                            result = result.Replace("}", "");
                            result = result.Replace(((System.Char)34).ToString(), "");
                            result = result.Replace("\r\n", "");
                            result = result.Replace("\r\n", "");
                            result = result.Replace("\n", "");
                            result = result.Replace("\r", "");
                            // Each piece should hold one key:value pair. A later piece with a key
                            // already seen overwrites the earlier value.
                            var ergebnis = result.Split(new[] { "," }, System.StringSplitOptions.None);
                            for (int i = 0, loopTo = ergebnis.Length - 1; i <= loopTo; i++)
                            {
                                // Part 0 is the key and part 1 the value, so a value is taken
                                // whole only when it contains no colon of its own.
                                var ParseIPData = ergebnis[i].Split(new[] { ":" }, System.StringSplitOptions.None);
                                // Lower-casing makes the match case-insensitive; for example,
                                // countryCode becomes countrycode.
                                var Key = ParseIPData[0].Trim().ToLower();
                                switch (Key)
                                {
                                    case "country":
                                        {
                                            Land = ParseIPData[1].Trim();
                                            break;
                                        }

                                    case "countrycode":
                                        {
                                            LaenderCode = ParseIPData[1].Trim();
                                            break;
                                        }

                                    case "regionname":
                                        {
                                            Region = ParseIPData[1].Trim();
                                            break;
                                        }

                                    case "city":
                                        {
                                            Stadt = ParseIPData[1].Trim();
                                            break;
                                        }

                                    case "zip":
                                        {
                                            Postleitzahl = ParseIPData[1].Trim();
                                            break;
                                        }

                                    case "lat":
                                        {
                                            {
                                                // IsNumeric guards the conversion, so a non-numeric
                                                // value leaves the coordinate as it was. The
                                                // invariant culture reads the dot as the decimal
                                                // separator whatever the system culture is.
                                                if (Information.IsNumeric(ParseIPData[1]))
                                                    Breitengrad = System.Convert.ToDouble(ParseIPData[1].Trim(), System.Globalization.CultureInfo.InvariantCulture);
                                            }

                                            break;
                                        }

                                    case "lon":
                                        {
                                            {
                                                if (Information.IsNumeric(ParseIPData[1]))
                                                    Laengengrad = System.Convert.ToDouble(ParseIPData[1].Trim(), System.Globalization.CultureInfo.InvariantCulture);
                                            }

                                            break;
                                        }

                                    case "timezone":
                                        {
                                            Zeitzone = ParseIPData[1].Trim();
                                            break;
                                        }
                                }
                            }
                        }

                        // Assigned after parsing and whether or not the download returned text, as
                        // long as GetCurrentIP found an address.
                        IP = CurrentIP;
                    }
                }
                else if (dblLon == 0 & dblLat == 0)
                {
                    // No location is given in this query. localityLanguage=de asks for German
                    // place names, and the keys differ from the IP service: countryname,
                    // principalsubdivision, postcode, latitude and longitude.
                    this.DLProxy.SetProxyToObject(ref this.DLClient, ServerAdresse.URL("https://api.bigdatacloud.net/", cSetting));
                    var result = this.DLClient.DownloadString(new System.Uri(ServerAdresse.URL("https://api.bigdatacloud.net/data/reverse-geocode-client?localityLanguage=de", cSetting)));
                    if (result != "")
                    {
                        result = result.Replace("{", "");
                        result = result.Replace("}", "");
                        result = result.Replace(((System.Char)34).ToString(), "");
                        result = result.Replace("\r\n", "");
                        result = result.Replace("\r\n", "");
                        result = result.Replace("\n", "");
                        result = result.Replace("\r", "");
                        var ergebnis = result.Split(new[] { "," }, System.StringSplitOptions.None);
                        for (int i = 0, loopTo = ergebnis.Length - 1; i <= loopTo; i++)
                        {
                            var ParseIPData = ergebnis[i].Split(new[] { ":" }, System.StringSplitOptions.None);
                            var Key = ParseIPData[0].Trim().ToLower();
                            switch (Key)
                            {
                                case "countryname":
                                    {
                                        Land = ParseIPData[1].Trim();
                                        break;
                                    }

                                case "countrycode":
                                    {
                                        LaenderCode = ParseIPData[1].Trim();
                                        break;
                                    }

                                case "principalsubdivision":
                                    {
                                        Region = ParseIPData[1].Trim();
                                        break;
                                    }

                                case "city":
                                    {
                                        Stadt = ParseIPData[1].Trim();
                                        break;
                                    }

                                case "postcode":
                                    {
                                        Postleitzahl = ParseIPData[1].Trim();
                                        break;
                                    }

                                case "latitude":
                                    {
                                        {
                                            // Same numeric guard and invariant-culture parsing as
                                            // in the IP branch.
                                            if (Information.IsNumeric(ParseIPData[1]))
                                                Breitengrad = System.Convert.ToDouble(ParseIPData[1].Trim(), System.Globalization.CultureInfo.InvariantCulture);
                                        }

                                        break;
                                    }

                                case "longitude":
                                    {
                                        {
                                            if (Information.IsNumeric(ParseIPData[1]))
                                                Laengengrad = System.Convert.ToDouble(ParseIPData[1].Trim(), System.Globalization.CultureInfo.InvariantCulture);
                                        }

                                        break;
                                    }

                                case "timezone":
                                    {
                                        Zeitzone = ParseIPData[1].Trim();
                                        break;
                                    }
                            }
                        }
                    }
                }
                else
                {
                    // Same service and key set as the branch above, but with the given position in
                    // the query.
                    this.DLProxy.SetProxyToObject(ref this.DLClient, ServerAdresse.URL("https://api.bigdatacloud.net/", cSetting));
                    // Coordinates are formatted with the current culture and any comma is replaced
                    // by a dot, so under a German culture 52,52 becomes 52.52. Latitude goes first
                    // in the query even though dblLon is the first parameter.
                    var result = this.DLClient.DownloadString(new System.Uri(ServerAdresse.URL("https://api.bigdatacloud.net/data/reverse-geocode-client?latitude=" + dblLat.ToString().Replace(",", ".") + "&longitude=" + dblLon.ToString().Replace(",", ".") + "&localityLanguage=de", cSetting)));
                    if (result != "")
                    {
                        result = result.Replace("{", "");
                        result = result.Replace("}", "");
                        result = result.Replace(((System.Char)34).ToString(), "");
                        result = result.Replace("\r\n", "");
                        result = result.Replace("\r\n", "");
                        result = result.Replace("\n", "");
                        result = result.Replace("\r", "");
                        var ergebnis = result.Split(new[] { "," }, System.StringSplitOptions.None);
                        for (int i = 0, loopTo = ergebnis.Length - 1; i <= loopTo; i++)
                        {
                            var ParseIPData = ergebnis[i].Split(new[] { ":" }, System.StringSplitOptions.None);
                            var Key = ParseIPData[0].Trim().ToLower();
                            switch (Key)
                            {
                                case "countryname":
                                    {
                                        Land = ParseIPData[1].Trim();
                                        break;
                                    }

                                case "countrycode":
                                    {
                                        LaenderCode = ParseIPData[1].Trim();
                                        break;
                                    }

                                case "principalsubdivision":
                                    {
                                        Region = ParseIPData[1].Trim();
                                        break;
                                    }

                                case "city":
                                    {
                                        Stadt = ParseIPData[1].Trim();
                                        break;
                                    }

                                case "postcode":
                                    {
                                        Postleitzahl = ParseIPData[1].Trim();
                                        break;
                                    }

                                case "latitude":
                                    {
                                        {
                                            if (Information.IsNumeric(ParseIPData[1]))
                                                Breitengrad = System.Convert.ToDouble(ParseIPData[1].Trim(), System.Globalization.CultureInfo.InvariantCulture);
                                        }

                                        break;
                                    }

                                case "longitude":
                                    {
                                        {
                                            if (Information.IsNumeric(ParseIPData[1]))
                                                Laengengrad = System.Convert.ToDouble(ParseIPData[1].Trim(), System.Globalization.CultureInfo.InvariantCulture);
                                        }

                                        break;
                                    }

                                case "timezone":
                                    {
                                        Zeitzone = ParseIPData[1].Trim();
                                        break;
                                    }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // An exception ends parsing at that point. Fields already assigned keep their new
                // values and are not rolled back.
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-STATION");
            }
        }

        /// <summary>
        /// Reads a provider description from a lookup service that takes no argument and stores it
        /// as Provider. The wanted value sits one object level deep, so after flattening its piece
        /// has three colon-separated parts; for example, dns:geo:Name gives Provider Name.
        /// </summary>
        public void SetProviderInformation()
        {
            try
            {
                this.DLProxy.SetProxyToObject(ref this.DLClient, ServerAdresse.URL("http://edns.ip-api.com/json", cSetting));
                var result = this.DLClient.DownloadString(new System.Uri(ServerAdresse.URL("http://edns.ip-api.com/json", cSetting)));
                if (result != "")
                {
                    result = result.Replace("{", "");
                    result = result.Replace("}", "");
                    result = result.Replace(((System.Char)34).ToString(), "");
                    result = result.Replace("\r\n", "");
                    result = result.Replace("\r\n", "");
                    result = result.Replace("\n", "");
                    result = result.Replace("\r", "");
                    var ergebnis = result.Split(new[] { "," }, System.StringSplitOptions.None);
                    for (int i = 0, loopTo = ergebnis.Length - 1; i <= loopTo; i++)
                    {
                        var ParseIPData = ergebnis[i].Split(new[] { ":" }, System.StringSplitOptions.None);
                        // Index 1 is used as the key here, not index 0 as elsewhere, because the
                        // name of the enclosing object comes first in the flattened piece.
                        var Key = ParseIPData[1].Trim().ToLower();
                        if (Key != "geo")
                            continue;
                        // break ends the scan at the first geo piece, so any later one is ignored.
                        Provider = ParseIPData[2].Trim();
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-STATION");
            }
        }

        /// <summary>
        /// Asks for a location ID for the current coordinates. The request is made only when both
        /// Breitengrad and Laengengrad are above 0, so negative latitudes or longitudes leave WoeID
        /// untouched.
        /// </summary>
        public void SetWorldLocationID()
        {
            try
            {
                if (Breitengrad > 0 & Laengengrad > 0)
                {
                    this.DLProxy.SetProxyToObject(ref this.DLClient, ServerAdresse.URL("http://www.metaweather.com", cSetting));
                    // The query has the form lattlong=lat,lon with dots, e.g. 52.52,13.4. That
                    // comma is part of the URL only, not of the parsed response.
                    var result = this.DLClient.DownloadString(new System.Uri(ServerAdresse.URL("http://www.metaweather.com/api/location/search/?lattlong=" + Breitengrad.ToString().Replace(",", ".") + "," + Laengengrad.ToString().Replace(",", "."), cSetting)));
                    if (result != "")
                    {
                        result = result.Replace("{", "");
                        result = result.Replace("}", "");
                        result = result.Replace(((System.Char)34).ToString(), "");
                        result = result.Replace("\r\n", "");
                        result = result.Replace("\r\n", "");
                        result = result.Replace("\n", "");
                        result = result.Replace("\r", "");
                        var ergebnis = result.Split(new[] { "," }, System.StringSplitOptions.None);
                        for (int i = 0, loopTo = ergebnis.Length - 1; i <= loopTo; i++)
                        {
                            var ParseIPData = ergebnis[i].Split(new[] { ":" }, System.StringSplitOptions.None);
                            var Key = ParseIPData[0].Trim().ToLower();
                            // Takes the first woeid piece whose value is numeric and stops there.
                            // Non-numeric woeid values are passed over.
                            if (Key != "woeid")
                                continue;
                            {
                                if (Information.IsNumeric(ParseIPData[1]))
                                {
                                    // ChangeType parses the trimmed string as an int, e.g. "123"
                                    // gives 123. A value that IsNumeric accepts but that is not a
                                    // whole number throws, and the catch reports it.
                                    WoeID = (int)System.Convert.ChangeType((ParseIPData[1].Trim()), typeof(int));
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-STATION");
            }
        }

        /// <summary>
        /// Fills the weather fields from two forecast requests for Breitengrad and Laengengrad. The
        /// first, with current_weather, gives Temperatur, Windstaerke and WetterZustand. The second
        /// asks for hourly humidity, temperature and precipitation, and gives averages and a range
        /// over the first 24 hourly values. Both responses are flattened like the location
        /// responses.
        /// </summary>
        public void SetWeatherInformation()
        {
            // Counts hours with a value above 0, used as the divisor for the humidity average. The
            // precipitation block sets it back to 0 before reusing it.
            int nCount = default;
            try
            {
                // Set again here because this method is public and can run without
                // SetLocationInformation having run first.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                this.DLProxy.SetProxyToObject(ref this.DLClient, ServerAdresse.URL("https://api.open-meteo.com/", cSetting));
                // Same comma-to-dot formatting as the location query, so 48,14 becomes 48.14.
                var result = this.DLClient.DownloadString(new System.Uri(ServerAdresse.URL("https://api.open-meteo.com/v1/forecast?latitude=" + Breitengrad.ToString().Replace(",", ".") + "&longitude=" + Laengengrad.ToString().Replace(",", ".") + "&current_weather=true", cSetting)));
                string[] ergebnis;
                if (result != "")
                {
                    result = result.Replace("{", "");
                    result = result.Replace("}", "");
                    result = result.Replace(((System.Char)34).ToString(), "");
                    result = result.Replace("\r\n", "");
                    result = result.Replace("\r\n", "");
                    result = result.Replace("\n", "");
                    result = result.Replace("\r", "");
                    ergebnis = result.Split(new[] { "," }, System.StringSplitOptions.None);
                    for (int i = 0, loopTo = ergebnis.Length - 1; i <= loopTo; i++)
                    {
                        var CurrentData = ergebnis[i].Split(new[] { ":" }, System.StringSplitOptions.None);
                        // Pieces with more than two colon-separated parts are checked for a
                        // temperature name in their second part, as in
                        // current_weather:temperature:12.6. Two-part pieces are plain key:value
                        // pairs such as windspeed:9.4.
                        if (CurrentData.Length > 2)
                        {
                            // Contains rather than equality, so any second part that holds the
                            // word matches. The IsNumeric check then skips pieces whose third part
                            // is not a number.
                            if (CurrentData[1].Contains("temperature"))
                            {
                                // Conversions.ToInteger rounds the double to the nearest int with
                                // halves going to even, so 12.6 gives 13 and 12.5 gives 12.
                                if (Information.IsNumeric(CurrentData[2].Trim()))
                                    Temperatur = Conversions.ToInteger(System.Convert.ToDouble(CurrentData[2].Trim(), System.Globalization.CultureInfo.InvariantCulture));
                            }
                        }
                        else
                        {
                            // Two-part pieces are matched on their lower-cased key. Wind speed is
                            // rounded like the temperature, and continue skips the weather-code
                            // check for that piece.
                            var Key = CurrentData[0].Trim().ToLower();
                            if (Key == "windspeed")
                            {
                                if (Information.IsNumeric(CurrentData[1].Trim()))
                                    Windstaerke = Conversions.ToInteger(System.Convert.ToDouble(CurrentData[1].Trim(), System.Globalization.CultureInfo.InvariantCulture));
                                continue;
                            }

                            if (Key != "weathercode")
                                continue;
                            // The code text is converted to an integer and mapped to a state.
                            // Codes with no case below leave WetterZustand as it was. For example,
                            // 63 or 65 set StarkerRegen, 61 sets LeichterRegen and 45 or 48 set
                            // Nebel.
                            switch (Conversions.ToInteger(CurrentData[1]))
                            {
                                case 77:
                                    {
                                        WetterZustand = DrataTec.Constants.WeatherState.Schnee;
                                        break;
                                    }

                                case 71:
                                case 73:
                                case 75:
                                case 85:
                                case 86:
                                    {
                                        WetterZustand = DrataTec.Constants.WeatherState.Schneeregen;
                                        break;
                                    }

                                case 66:
                                case 67:
                                    {
                                        WetterZustand = DrataTec.Constants.WeatherState.Hagel;
                                        break;
                                    }

                                case 95:
                                case 96:
                                case 99:
                                    {
                                        WetterZustand = DrataTec.Constants.WeatherState.Gewitter;
                                        break;
                                    }

                                case 63:
                                case 65:
                                    {
                                        WetterZustand = DrataTec.Constants.WeatherState.StarkerRegen;
                                        break;
                                    }

                                case 61:
                                    {
                                        WetterZustand = DrataTec.Constants.WeatherState.LeichterRegen;
                                        break;
                                    }

                                case 80:
                                case 81:
                                case 82:
                                    {
                                        WetterZustand = DrataTec.Constants.WeatherState.Schauer;
                                        break;
                                    }

                                case 56:
                                case 57:
                                    {
                                        WetterZustand = DrataTec.Constants.WeatherState.StarkBewoelkt;
                                        break;
                                    }

                                case 1:
                                case 2:
                                case 3:
                                case 51:
                                case 53:
                                case 55:
                                    {
                                        WetterZustand = DrataTec.Constants.WeatherState.LeichtBewoelkt;
                                        break;
                                    }

                                case 0:
                                    {
                                        WetterZustand = DrataTec.Constants.WeatherState.Sonnig;
                                        break;
                                    }

                                case 45:
                                case 48:
                                    {
                                        WetterZustand = DrataTec.Constants.WeatherState.Nebel;
                                        break;
                                    }
                            }
                        }
                    }
                }

                // This request reuses the same coordinates. Its arrays are spread over consecutive
                // pieces by the comma split: the piece relativehumidity_2m:[80 is followed by
                // pieces such as 82 and 85.
                this.DLProxy.SetProxyToObject(ref this.DLClient, ServerAdresse.URL("https://api.open-meteo.com", cSetting));
                result = this.DLClient.DownloadString(new System.Uri(ServerAdresse.URL("https://api.open-meteo.com/v1/forecast?latitude=" + Breitengrad.ToString().Replace(",", ".") + "&longitude=" + Laengengrad.ToString().Replace(",", ".") + "&hourly=relativehumidity_2m,temperature_2m,precipitation", cSetting)));
                if (result != "")
                {
                    result = result.Replace("{", "");
                    result = result.Replace("}", "");
                    result = result.Replace(((System.Char)34).ToString(), "");
                    result = result.Replace("\r\n", "");
                    result = result.Replace("\r\n", "");
                    result = result.Replace("\n", "");
                    result = result.Replace("\r", "");
                    ergebnis = result.Split(new[] { "," }, System.StringSplitOptions.None);
                    for (int i = 0, loopTo = ergebnis.Length - 1; i <= loopTo; i++)
                    {
                        // The search text includes the opening bracket, so only a piece that
                        // starts a data array matches, not one that just names the same field.
                        if (Strings.LCase(ergebnis[i]).Contains("relativehumidity_2m:["))
                        {
                            // The text after the marker is the first hourly value. The following
                            // values are added one at a time, with the running sum rounded to int
                            // after each step.
                            var val = Conversions.ToInteger(ergebnis[i].Split(new[] { "relativehumidity_2m:[" }, System.StringSplitOptions.None)[1]);
                            // Hours at 0 add nothing and are left out of the count, so the average
                            // is over non-zero hours: 12 hours at 60 and 12 at 0 give 720 / 12 =
                            // 60.
                            if (val > 0)
                                nCount += 1;
                            bool bRun = false;
                            int n = 1;
                            // Reads the pieces i+1 through i+23, so with the first value that
                            // makes 24 hours. The loop ends with n equal to 23.
                            while (!bRun)
                            {
                                if (n >= 23)
                                {
                                    val = (int)System.Math.Round(val + Conversions.ToDouble(ergebnis[i + n]));
                                    if (Conversions.ToDouble(ergebnis[i + n]) > 0)
                                        nCount += 1;
                                    bRun = true;
                                }
                                else
                                {
                                    val = (int)System.Math.Round(val + Conversions.ToDouble(ergebnis[i + n]));
                                    if (Conversions.ToDouble(ergebnis[i + n]) > 0)
                                        nCount += 1;
                                    n += 1;
                                }
                            }

                            // Rounded mean of the counted hours. With nCount starting at 0, 24
                            // hours all at 80 give 1920 / 24 = 80.
                            Luftfeuchtigkeit = (int)System.Math.Round(val / (double)nCount);
                            // Skips the consumed pieces; with the for loop's own i++, the next
                            // piece examined is i+24.
                            i += n;
                        }
                        else if (Strings.LCase(ergebnis[i]).Contains("temperature_2m:["))
                        {
                            // Min and max both start at the first hourly value. Every value is
                            // read as a double with the invariant culture and rounded to int
                            // before comparing.
                            MinTemp = Conversions.ToInteger(System.Convert.ToDouble(ergebnis[i].Split(new[] { "temperature_2m:[" }, System.StringSplitOptions.None)[1], System.Globalization.CultureInfo.InvariantCulture));
                            MaxTemp = MinTemp;
                            bool bRun = false;
                            int n = 1;
                            while (!bRun)
                            {
                                // The last of the 23 extra values gets the same comparisons and
                                // then stops the loop. With values -1.2, 3.4 and 7.6 among the 24,
                                // MinTemp becomes -1 and MaxTemp 8.
                                if (n >= 23)
                                {
                                    if (Conversions.ToInteger(System.Convert.ToDouble(ergebnis[i + n], System.Globalization.CultureInfo.InvariantCulture)) < MinTemp)
                                        MinTemp = Conversions.ToInteger(System.Convert.ToDouble(ergebnis[i + n], System.Globalization.CultureInfo.InvariantCulture));
                                    if (Conversions.ToInteger(System.Convert.ToDouble(ergebnis[i + n], System.Globalization.CultureInfo.InvariantCulture)) > MaxTemp)
                                        MaxTemp = Conversions.ToInteger(System.Convert.ToDouble(ergebnis[i + n], System.Globalization.CultureInfo.InvariantCulture));
                                    bRun = true;
                                }
                                else
                                {
                                    if (Conversions.ToInteger(System.Convert.ToDouble(ergebnis[i + n], System.Globalization.CultureInfo.InvariantCulture)) < MinTemp)
                                        MinTemp = Conversions.ToInteger(System.Convert.ToDouble(ergebnis[i + n], System.Globalization.CultureInfo.InvariantCulture));
                                    if (Conversions.ToInteger(System.Convert.ToDouble(ergebnis[i + n], System.Globalization.CultureInfo.InvariantCulture)) > MaxTemp)
                                        MaxTemp = Conversions.ToInteger(System.Convert.ToDouble(ergebnis[i + n], System.Globalization.CultureInfo.InvariantCulture));
                                    n += 1;
                                }
                            }

                            // Same skip past the 24 consumed values as in the humidity block.
                            i += n;
                        }
                        else if (Strings.LCase(ergebnis[i]).Contains("precipitation:["))
                        {
                            // Cleared because the humidity block may have left its own count here.
                            nCount = 0;
                            // Each value is scaled by 100 before summing, so 0.2 becomes 20.
                            var val = System.Convert.ToDouble(ergebnis[i].Split(new[] { "precipitation:[" }, System.StringSplitOptions.None)[1], System.Globalization.CultureInfo.InvariantCulture) * 100d;
                            if (val > 0)
                                nCount += 1;
                            bool bRun = false;
                            int n = 1;
                            while (!bRun)
                            {
                                if (n >= 23)
                                {
                                    val += System.Convert.ToDouble(ergebnis[i + n], System.Globalization.CultureInfo.InvariantCulture) * 100d;
                                    if (System.Convert.ToDouble(ergebnis[i + n], System.Globalization.CultureInfo.InvariantCulture) * 100d > 0)
                                        nCount += 1;
                                    bRun = true;
                                }
                                else
                                {
                                    val += System.Convert.ToDouble(ergebnis[i + n], System.Globalization.CultureInfo.InvariantCulture) * 100d;
                                    if (System.Convert.ToDouble(ergebnis[i + n], System.Globalization.CultureInfo.InvariantCulture) * 100d > 0)
                                        nCount += 1;
                                    n += 1;
                                }
                            }

                            // Average over the hours above 0, or 0 when there are none: hours at
                            // 0.2 and 0.4 with the rest at 0 give (20 + 40) / 2 = 30.
                            Niederschlag = nCount > 0 ? (int)System.Math.Round(val / nCount) : 0;
                            i += n;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A failure in either request ends the method. Values already set before the
                // failure stay set.
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-STATION");
            }
        }

        /// <summary>
        /// Returns the public IP text sent by a lookup service with all line breaks removed. After
        /// any exception it returns empty text, which SetLocationInformation treats as no IP.
        /// </summary>
        public string GetCurrentIP()
        {
            try
            {
                string IP = "";
                this.DLProxy.SetProxyToObject(ref this.DLClient, ServerAdresse.URL("http://icanhazip.de", cSetting));
                IP = this.DLClient.DownloadString(new System.Uri(ServerAdresse.URL("http://icanhazip.de", cSetting)));
                // Removing \r\n first, then any lone \r and \n, turns a reply such as a.b.c.d\n
                // into a.b.c.d.
                IP = IP.Replace("\r\n", "");
                IP = IP.Replace("\r", "");
                IP = IP.Replace("\n", "");
                return IP;
            }
            catch (System.Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-STATION");
            }

            // Reached only from the catch, because the try block returns on success.
            return "";
        }
    }
}

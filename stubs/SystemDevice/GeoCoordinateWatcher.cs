// Stand-in for System.Device's location types (System.Device.Location), which Mono does not have:
// only what GPS.GetCurrentPosition uses. No position device is rebuilt: a watcher reports the
// position it is given in GeoCoordinateWatcher.GivenPosition, once, when it starts; with none
// given it reports nothing and the caller's wait runs out.
using System;

namespace System.Device.Location
{
	internal class GeoCoordinate
	{
		public double Latitude { get; }
		public double Longitude { get; }

		public GeoCoordinate(double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}
	}

	internal class GeoPosition<T>
	{
		public T Location { get; }

		public GeoPosition(T location)
		{
			Location = location;
		}
	}

	internal class GeoPositionChangedEventArgs<T> : EventArgs
	{
		public GeoPosition<T> Position { get; }

		public GeoPositionChangedEventArgs(GeoPosition<T> position)
		{
			Position = position;
		}
	}

	internal class GeoCoordinateWatcher : IDisposable
	{
		/// <summary>The position that every watcher reports when it starts (null: none).</summary>
		public static GeoCoordinate GivenPosition;

		public event EventHandler<GeoPositionChangedEventArgs<GeoCoordinate>> PositionChanged;

		public void Start()
		{
			if (GivenPosition != null)
				PositionChanged?.Invoke(this, new GeoPositionChangedEventArgs<GeoCoordinate>(new GeoPosition<GeoCoordinate>(GivenPosition)));
		}

		public void Stop()
		{
		}

		public void Dispose()
		{
			Stop();
		}
	}
}

/*
 * Hosts an AMap MapView inside a Xamarin.Forms CustomMap element on Android. When an element is
 * first attached, the renderer builds the map with a camera centre, location display, pin markers
 * and an optional route line, then wraps it in a RelativeLayout that OnLayout sizes to the
 * renderer's bounds. Pins that carry only a terminal id are resolved asynchronously: a
 * TrackListener queries the terminal's latest point and adds the marker later through the static
 * mapView field, so that field is state shared between the renderer and its callbacks. Tapping the
 * info window of a marker whose snippet is 11 characters long opens the phone dialer.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Com.Amap.Api.Location;
using Com.Amap.Api.Maps;
using Com.Amap.Api.Maps.Model;
using Com.Amap.Api.Track;
using Com.Amap.Api.Track.Query.Entity;
using Com.Amap.Api.Track.Query.Model;
using ralveRen.Controls;
using ralveRen.Droid;
using ralveRen.Models;
using ralveRen.Models.Service;
using Java.Util;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Math = System.Math;
using MotionEvent = Android.Views.MotionEvent;
using Point = Com.Amap.Api.Track.Query.Entity.Point;
using LatLng = Com.Amap.Api.Maps.Model.LatLng;
using RelativeLayout = Android.Widget.RelativeLayout;

[assembly: ExportRenderer(typeof(CustomMap), typeof(CustomMapRenderer))]

namespace ralveRen.Droid
{
    public class CustomMapRenderer : ViewRenderer<CustomMap, RelativeLayout>
    {
        /// <summary>
        /// Shared with TrackListener so that late query results can reach a map. Each renderer
        /// overwrites it with the map it creates, and Dispose clears it only while it still points
        /// to that renderer's own view.
        /// </summary>
        public static MapView mapView;
        /// <summary>
        /// 是否直接导航
        /// </summary>
        public bool ShowDirect { get; set; }

        public CustomMapRenderer(Context context) : base(context)
        {
        }

        private RelativeLayout layout;

        /// <summary>
        /// The map this instance created, kept apart from the static field so that disposal
        /// destroys only this renderer's view.
        /// </summary>
        private MapView ownMapView;
        /// <summary>
        /// Saved instance state stored by MainActivity.OnCreate and read when the renderer is
        /// constructed; on a fresh launch Android passes null here.
        /// </summary>
        private Android.OS.Bundle bundle = MainActivity.Bundle;

        /// <summary>
        /// Track service id sent with every latest-point query for terminal-backed pins.
        /// </summary>
        private readonly int ServiceId = 150136;

        private MyLocationStyle myLocationStyle;

        protected override void OnElementChanged(ElementChangedEventArgs<CustomMap> e)
        {
            base.OnElementChanged(e);
            // The map is built once, for a newly attached element; a renderer moving from an old
            // element, or one being detached, does nothing here.
            if (e.OldElement != null || Element == null)
            {
                return;
            }

            try
            {
                List<ShortLocation> Polyline = e.NewElement.Polyline;

                // A missing polyline sets ShowDirect, which is handed on to each TrackListener.
                ShowDirect = Polyline == null;


                AMapOptions options = new AMapOptions();
                if (e.NewElement.Center != null)
                {
                    var center = new LatLng(e.NewElement.Center.Latitude, e.NewElement.Center.Longitude);
                    options.InvokeCamera(new CameraPosition(center, 15, 0, 0));
                }
                else
                {
                    // Fixed fallback centre used when the element supplies none; both branches use
                    // zoom 15.
                    var center = new LatLng(23.3786, 104.2408);
                    options.InvokeCamera(new CameraPosition(center, 15, 0, 0));
                }

                mapView = new MapView(Context, options);
                // Record this renderer's map before another renderer can overwrite the static
                // field.
                ownMapView = mapView;

                // The location display refreshes every 2000 ms; the style is assigned to the map
                // before my-location is switched on.
                myLocationStyle = new MyLocationStyle();
                myLocationStyle.InvokeInterval(2000);
                myLocationStyle.InvokeMyLocationType(6);
                mapView.Map.MyLocationStyle = myLocationStyle;
                mapView.Map.MyLocationEnabled = true;
                myLocationStyle.ShowMyLocation(true);

                var pins = e.NewElement.Pins;

                if (pins != null)
                {
                    foreach (var item in pins)
                    {
                        var icon = ResourceManager.GetBitmap(this.Resources, item.Icon);

                        LatLng latLng;

                        // The terminal lookup is used only when a terminal id is set and both
                        // coordinates are null. Every other pin takes the else branch, which reads
                        // Latitude.Value and Longitude.Value, so such pins must carry both
                        // coordinates.
                        if (item.TerminalId != null && item.Latitude == null&&item.Longitude==null)
                        {

                            // The query returns at once. The marker is added later in
                            // TrackListener.OnLatestPointCallback, so it can appear after the map
                            // is shown, or never if the query fails.
                            MainActivity.aMapTrackClient.QueryLatestPoint(new LatestPointRequest(ServiceId, item.TerminalId.Value), new TrackListener(item,icon,ShowDirect));
                        }
                        else
                        {
                            latLng = new LatLng(item.Latitude.Value, item.Longitude.Value);

                            MarkerOptions marker = new MarkerOptions();

                            marker.InvokePosition(latLng);
                            marker.InvokeTitle(item.Title);
                            marker.SetFlat(true);

                            if (!string.IsNullOrEmpty(item.Describe))
                            {
                                marker.InvokeSnippet(item.Describe);
                            }

                            marker.Draggable(false);
                            marker.InvokeIcon(BitmapDescriptorFactory.FromBitmap(icon));
                            marker.SetFlat(true);
                            var markerOption = mapView.Map.AddMarker(marker);
                            // The info window is opened for each marker as it is added.
                            markerOption.ShowInfoWindow();
                            markerOption.Clickable = true;
                        }
                    }

                    // Set once, after all pins are handled; as a map-level listener it also covers
                    // markers that TrackListener adds later.
                    mapView.Map.SetOnInfoWindowClickListener(new InfoWidownClicker());
                }

                if (Polyline != null)
                {
                    var list = new ArrayList();
                    // Only every second point is drawn. With 5 points, indices 0, 2 and 4 give a
                    // 3-vertex line; with 1 point, only index 0 is added.
                    for (int i = 0; i < Polyline.Count; i += 2)
                    {
                        list.Add(new LatLng(Polyline[i].Lat, Polyline[i].Lng));
                    }

                    mapView.Map.AddPolyline(new PolylineOptions().AddAll(list).InvokeWidth(15).InvokeColor(Android.Graphics.Color.Red));
                }
                // Markers and the polyline are added to the map before OnCreate receives the saved
                // state.
                mapView.OnCreate(bundle);
                mapView.Map.TrafficEnabled = true;
                mapView.Map.UiSettings.CompassEnabled = true;
                mapView.Map.UiSettings.MyLocationButtonEnabled = true;
                layout = new RelativeLayout(Context);
                layout.AddView(mapView);
                // The map sits inside an intermediate RelativeLayout, which is the child that
                // OnLayout measures and positions.
                AddView(layout);
            }
            catch (Java.Lang.Exception)
            {
            }

        }


        /// <summary>
        /// Makes the wrapped layout fill the renderer exactly. With l=0, r=1080, t=0, b=1920 it is
        /// measured at 1080×1920 and placed at (0,0), because child coordinates are relative to the
        /// renderer.
        /// </summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
            var msw = MeasureSpec.MakeMeasureSpec(r - l, Android.Views.MeasureSpecMode.Exactly);
            var msh = MeasureSpec.MakeMeasureSpec(b - t, Android.Views.MeasureSpecMode.Exactly);
            layout.Measure(msw, msh);
            layout.Layout(0, 0, r - l, b - t);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && ownMapView != null)
            {
                ownMapView.OnDestroy();
                // Another renderer may have replaced the static map meanwhile; clearing it only
                // when it is still this renderer's view leaves a newer live map in place.
                if (mapView == ownMapView)
                {
                    mapView = null;
                }
                ownMapView = null;
            }
            base.Dispose(disposing);
        }


    }

    /// <summary>
    /// Dials the snippet when it is exactly 11 characters long, and returns true whether or not a
    /// number was dialed or any snippet exists.
    /// </summary>
    public class ClickLisner : Java.Lang.Object, AMap.IOnMarkerClickListener
    {
        public bool OnMarkerClick(Marker p0)
        {
            var tel = p0.Options.Snippet;
            if (!string.IsNullOrEmpty(tel))
            {
                if (tel.Length == 11)
                {
                    PhoneDialer.Open(p0.Options.Snippet);
                }

                return true;
            }

            return true;
        }
    }

    /// <summary>
    /// Uses the same 11-character snippet rule as ClickLisner, applied to taps on a marker's info
    /// window; shorter, longer or empty snippets are ignored.
    /// </summary>
    public class InfoWidownClicker : Java.Lang.Object, AMap.IOnInfoWindowClickListener
    {
        public void OnInfoWindowClick(Marker p0)
        {
            var tel = p0.Options.Snippet;
            if (!string.IsNullOrEmpty(tel))
            {
                if (tel.Length == 11)
                {
                    PhoneDialer.Open(p0.Options.Snippet);
                }
            }
        }




    }

    /// <summary>
    /// Carries one pin's title, description and icon across the asynchronous latest-point query, so
    /// the marker can be built when the answer arrives. Only OnLatestPointCallback has a body.
    /// </summary>
    public class TrackListener : Java.Lang.Object, IOnTrackListener
    {
        public CustomPin Pin { get; set; }
        public Bitmap Icon { get; set; }

        public bool ShowDirect { get; set; }
        public TrackListener(CustomPin pin, Bitmap icon, bool showDirect)
        {
            this.Pin = pin;
            Icon = icon;
            ShowDirect = showDirect;
        }
        public void OnAddTrackCallback(AddTrackResponse p0)
        {
           
        }

        public void OnCreateTerminalCallback(AddTerminalResponse p0)
        {
          
        }

        public void OnDistanceCallback(DistanceResponse p0)
        {
          
        }

        public void OnHistoryTrackCallback(HistoryTrackResponse p0)
        {
            
        }

        public void OnLatestPointCallback(LatestPointResponse p0)
        {
            if (p0.IsSuccess)
            {
                // The renderer may have been disposed while the query was running; a null static
                // map leaves nowhere to draw, so the result is dropped.
                if (CustomMapRenderer.mapView == null)
                {
                    return;
                }
               Point point = p0.LatestPoint.Point;

                var latLng = new LatLng(point.Lat, point.Lng);
                var icon = Icon;
                MarkerOptions marker = new MarkerOptions();

                marker.InvokePosition(latLng);
                marker.InvokeTitle(Pin.Title);
                marker.SetFlat(true);

                if (!string.IsNullOrEmpty(Pin.Describe))
                {
                    marker.InvokeSnippet(Pin.Describe);
                }

                marker.Draggable(false);
                marker.InvokeIcon(BitmapDescriptorFactory.FromBitmap(icon));
                marker.SetFlat(true);
                // The marker goes to whichever map the static field holds at callback time, which
                // is a newer renderer's map if one was created in the meantime.
                var markerOption = CustomMapRenderer.mapView.Map.AddMarker(marker);
                markerOption.ShowInfoWindow();
                markerOption.Clickable = true;
            }
            else
            {
                // A failed query is only logged, and no marker is added for that pin.
                Android.Util.Log.Debug("AmapDebug:", "查询实时位置失败！");
            }
        }

        public void OnParamErrorCallback(ParamErrorResponse p0)
        {
          
        }

        public void OnQueryTerminalCallback(QueryTerminalResponse latestPointResponse)
        {
           
        }

        public void OnQueryTrackCallback(QueryTrackResponse p0)
        {
           
        }
    }
}

/*
 * Exposes operations of a Java map object to C#. They register and remove listeners, add overlays
 * and text, move or animate the camera, clear the map, request screenshots and read camera
 * matrices. Each method with parameters builds a stack-allocated JNI argument array. Reference
 * arguments become their Java handle, or a zero handle for null, and value types are copied in
 * directly. The method then invokes the Java method named by a "name.signature" string on this
 * instance through the shared _members dispatcher. Object results are wrapped with GetObject,
 * float arrays are converted with JNIEnv.GetArray, and a float is returned directly. Every
 * reference argument is kept alive in a finally block until the Java call has returned.
 */
#pragma warning disable 1591

namespace Com.Amap.Api.Maps {

	public sealed partial class AMap : global::Java.Lang.Object {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='addOnIndoorBuildingActiveListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnIndoorBuildingActiveListener']]"
		[global::Android.Runtime.Register ("addOnIndoorBuildingActiveListener", "(Lcom/amap/api/maps/AMap$OnIndoorBuildingActiveListener;)V", "")]
		public unsafe void AddIndoorBuildingActive (global::Com.Amap.Api.Maps.AMap.IOnIndoorBuildingActiveListener? p0)
		{
			// The try/finally keeps p0 reachable until the Java call has completed. This also
			// holds when that call raises a Java exception, which surfaces here as a managed one.
			try {
				// The array has one slot because the JNI signature has one parameter. stackalloc
				// memory only lasts for this method's frame, which is enough because the invoke
				// below reads the arguments before it returns.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The listener interface is cast to Java.Lang.Object to reach its JNI handle. An
				// implementation that does not derive from Java.Lang.Object fails this cast with
				// InvalidCastException. A null listener becomes IntPtr.Zero, which Java sees as
				// null.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The key is the Java method name, a dot, then its JNI signature. In the
				// signature, '$' marks the nested listener type and the trailing 'V' means void.
				// If the string does not match the Java method exactly, the lookup fails at run
				// time. The nonvirtual call runs this class's own Java implementation.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("addOnIndoorBuildingActiveListener.(Lcom/amap/api/maps/AMap$OnIndoorBuildingActiveListener;)V", this, __args);
			} finally {
				// Without KeepAlive, the listener could become collectable once its Handle had
				// been read, before Java was finished with the argument.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='addOnInfoWindowClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnInfoWindowClickListener']]"
		[global::Android.Runtime.Register ("addOnInfoWindowClickListener", "(Lcom/amap/api/maps/AMap$OnInfoWindowClickListener;)V", "")]
		public unsafe void AddInfoWindowClick (global::Com.Amap.Api.Maps.AMap.IOnInfoWindowClickListener? p0)
		{
			// This follows the same three steps as AddIndoorBuildingActive: convert the listener
			// to a handle, invoke the Java add method, then keep the listener alive until that
			// returns.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null listener still reaches Java, as a Java null. Nothing on the managed side
				// rejects it.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// RemoveOnInfoWindowClickListener passes its listener through the same
				// cast-and-Handle conversion. Both calls therefore hand Java the handle of
				// whichever object is passed.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("addOnInfoWindowClickListener.(Lcom/amap/api/maps/AMap$OnInfoWindowClickListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='addOnMapClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMapClickListener']]"
		[global::Android.Runtime.Register ("addOnMapClickListener", "(Lcom/amap/api/maps/AMap$OnMapClickListener;)V", "")]
		public unsafe void AddMapClick (global::Com.Amap.Api.Maps.AMap.IOnMapClickListener? p0)
		{
			// The call shape is identical to the other listener adders. Only the nested interface
			// type and the Java method name in the key change.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Here the cast goes from the interface to Java.Lang.Object, not to a concrete
				// listener class. Any Java.Lang.Object subclass implementing the interface is
				// therefore accepted.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The key's signature part names the Java nested type AMap$OnMapClickListener. It
				// has to match the managed interface's Java counterpart for the lookup to succeed.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("addOnMapClickListener.(Lcom/amap/api/maps/AMap$OnMapClickListener;)V", this, __args);
			} finally {
				// Keeping p0 alive in finally covers both the normal return and an exception
				// thrown from the invoke.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='addOnMapLoadedListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMapLoadedListener']]"
		[global::Android.Runtime.Register ("addOnMapLoadedListener", "(Lcom/amap/api/maps/AMap$OnMapLoadedListener;)V", "")]
		public unsafe void AddMapLoaded (global::Com.Amap.Api.Maps.AMap.IOnMapLoadedListener? p0)
		{
			// This registers a listener with the Java method addOnMapLoadedListener. The binding
			// itself holds no list of listeners, so any bookkeeping happens on the Java side.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The array is sized by the number of JNI parameters, not the number of managed
				// ones. Here both counts are one.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("addOnMapLoadedListener.(Lcom/amap/api/maps/AMap$OnMapLoadedListener;)V", this, __args);
			} finally {
				// The finally is the only place p0 is referenced after its Handle is taken, and
				// that reference is what keeps it alive.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='addOnMapLongClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMapLongClickListener']]"
		[global::Android.Runtime.Register ("addOnMapLongClickListener", "(Lcom/amap/api/maps/AMap$OnMapLongClickListener;)V", "")]
		public unsafe void AddMapLongClick (global::Com.Amap.Api.Maps.AMap.IOnMapLongClickListener? p0)
		{
			// This is the long-click counterpart of AddMapClick. The argument conversion and
			// lifetime handling are the same.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// As in the other adders, the value passed is the peer's JNI handle, not the
				// managed object itself.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("addOnMapLongClickListener.(Lcom/amap/api/maps/AMap$OnMapLongClickListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='addOnMapTouchListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMapTouchListener']]"
		[global::Android.Runtime.Register ("addOnMapTouchListener", "(Lcom/amap/api/maps/AMap$OnMapTouchListener;)V", "")]
		public unsafe void AddMapTouch (global::Com.Amap.Api.Maps.AMap.IOnMapTouchListener? p0)
		{
			// This registers a touch listener. The interface argument is converted exactly as for
			// the click listeners.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The nonvirtual invoke dispatches to the Java addOnMapTouchListener with the
				// single handle in __args[0].
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("addOnMapTouchListener.(Lcom/amap/api/maps/AMap$OnMapTouchListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='addOnMarkerClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMarkerClickListener']]"
		[global::Android.Runtime.Register ("addOnMarkerClickListener", "(Lcom/amap/api/maps/AMap$OnMarkerClickListener;)V", "")]
		public unsafe void AddMarkerClick (global::Com.Amap.Api.Maps.AMap.IOnMarkerClickListener? p0)
		{
			// This registers a marker-click listener through the Java addOnMarkerClickListener.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null marker listener is sent as a zero handle rather than raising an error
				// here.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("addOnMarkerClickListener.(Lcom/amap/api/maps/AMap$OnMarkerClickListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='addOnMarkerDragListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMarkerDragListener']]"
		[global::Android.Runtime.Register ("addOnMarkerDragListener", "(Lcom/amap/api/maps/AMap$OnMarkerDragListener;)V", "")]
		public unsafe void AddMarkerDrag (global::Com.Amap.Api.Maps.AMap.IOnMarkerDragListener? p0)
		{
			// This registers a marker-drag listener. The shape is the same as every other
			// single-listener adder in this class.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The key's parameter type is AMap$OnMarkerDragListener, which pairs with the
				// IOnMarkerDragListener parameter.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("addOnMarkerDragListener.(Lcom/amap/api/maps/AMap$OnMarkerDragListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='addOnMyLocationChangeListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMyLocationChangeListener']]"
		[global::Android.Runtime.Register ("addOnMyLocationChangeListener", "(Lcom/amap/api/maps/AMap$OnMyLocationChangeListener;)V", "")]
		public unsafe void AddMyLocationChange (global::Com.Amap.Api.Maps.AMap.IOnMyLocationChangeListener? p0)
		{
			// This registers a listener with addOnMyLocationChangeListener. Only the handle is
			// forwarded and no value comes back.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The void return ('V' in the key) is why InvokeNonvirtualVoidMethod is used here
				// rather than an object-returning variant.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("addOnMyLocationChangeListener.(Lcom/amap/api/maps/AMap$OnMyLocationChangeListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='addOnPOIClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnPOIClickListener']]"
		[global::Android.Runtime.Register ("addOnPOIClickListener", "(Lcom/amap/api/maps/AMap$OnPOIClickListener;)V", "")]
		public unsafe void AddPOIClick (global::Com.Amap.Api.Maps.AMap.IOnPOIClickListener? p0)
		{
			// This registers a POI-click listener. The interface is cast to Java.Lang.Object for
			// its handle like the others.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The Java method name keeps the uppercase "POI" spelling, so the key must keep it
				// too.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("addOnPOIClickListener.(Lcom/amap/api/maps/AMap$OnPOIClickListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='addOnPolylineClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnPolylineClickListener']]"
		[global::Android.Runtime.Register ("addOnPolylineClickListener", "(Lcom/amap/api/maps/AMap$OnPolylineClickListener;)V", "")]
		public unsafe void AddPolylineClick (global::Com.Amap.Api.Maps.AMap.IOnPolylineClickListener? p0)
		{
			// This registers a polyline-click listener and is the last of the add-listener methods
			// in this group.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The invoke passes this instance as the Java receiver and __args as the single
				// listener argument.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("addOnPolylineClickListener.(Lcom/amap/api/maps/AMap$OnPolylineClickListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='addParticleOverlay' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.particle.ParticleOverlayOptions']]"
		[global::Android.Runtime.Register ("addParticleOverlay", "(Lcom/amap/api/maps/model/particle/ParticleOverlayOptions;)Lcom/amap/api/maps/model/particle/ParticleOverlay;", "")]
		public unsafe global::Com.Amap.Api.Maps.Model.Particle.ParticleOverlay? AddParticleOverlay (global::Com.Amap.Api.Maps.Model.Particle.ParticleOverlayOptions? p0)
		{
			// Unlike the listener adders, this method returns the Java-created overlay wrapped for
			// C#.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// ParticleOverlayOptions is a class type, so its Handle is read directly with no
				// interface cast, unlike the listener parameters above.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : p0.Handle);
				// The object-returning variant yields __rm, a JNI local reference to the Java
				// result. The part of the key after ')' names the return type, ParticleOverlay.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("addParticleOverlay.(Lcom/amap/api/maps/model/particle/ParticleOverlayOptions;)Lcom/amap/api/maps/model/particle/ParticleOverlay;", this, __args);
				// GetObject wraps the returned Java object in a ParticleOverlay peer.
				// TransferLocalRef hands the local reference over to that call, so nothing here
				// needs to delete it.
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.Particle.ParticleOverlay> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the options argument needs KeepAlive, because the returned wrapper is
				// referenced by the caller from here on.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='addPolygon' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.PolygonOptions']]"
		[global::Android.Runtime.Register ("addPolygon", "(Lcom/amap/api/maps/model/PolygonOptions;)Lcom/amap/api/maps/model/Polygon;", "")]
		public unsafe global::Com.Amap.Api.Maps.Model.Polygon? AddPolygon (global::Com.Amap.Api.Maps.Model.PolygonOptions? p0)
		{
			// This creates a polygon on the Java side from its options and returns a wrapper for
			// it.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null options object is passed as a zero handle. What Java does with null
				// options is decided there.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : p0.Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("addPolygon.(Lcom/amap/api/maps/model/PolygonOptions;)Lcom/amap/api/maps/model/Polygon;", this, __args);
				// GetObject wraps the Java Polygon and takes ownership of the local reference in
				// __rm, so the reference does not build up across repeated calls.
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.Polygon> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='addPolyline' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.PolylineOptions']]"
		[global::Android.Runtime.Register ("addPolyline", "(Lcom/amap/api/maps/model/PolylineOptions;)Lcom/amap/api/maps/model/Polyline;", "")]
		public unsafe global::Com.Amap.Api.Maps.Model.Polyline? AddPolyline (global::Com.Amap.Api.Maps.Model.PolylineOptions? p0)
		{
			// This is the polyline version of AddPolygon, with the same argument handling and the
			// same way of wrapping the result.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : p0.Handle);
				// The return type in the key, Lcom/amap/api/maps/model/Polyline;, decides the
				// wrapper type used on the next line.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("addPolyline.(Lcom/amap/api/maps/model/PolylineOptions;)Lcom/amap/api/maps/model/Polyline;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.Polyline> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// The options object stays alive until after the wrapper has been created, because
				// the return expression runs before finally.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='addRouteOverlay' and count(parameter)=0]"
		[global::Android.Runtime.Register ("addRouteOverlay", "()Lcom/amap/api/maps/model/RouteOverlay;", "")]
		public unsafe global::Com.Amap.Api.Maps.Model.RouteOverlay? AddRouteOverlay ()
		{
			// There are no parameters, so there is no argument array and no try/finally. null is
			// passed as the argument pointer and nothing needs to be kept alive.
			const string __id = "addRouteOverlay.()Lcom/amap/api/maps/model/RouteOverlay;";
			// Declaring the key as a local const changes nothing about the lookup. It is the same
			// "name.signature" form used inline elsewhere.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// The RouteOverlay result is wrapped with ownership of the local reference
			// transferred, as in the methods that take arguments.
			return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.RouteOverlay> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='addText' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.TextOptions']]"
		[global::Android.Runtime.Register ("addText", "(Lcom/amap/api/maps/model/TextOptions;)Lcom/amap/api/maps/model/Text;", "")]
		public unsafe global::Com.Amap.Api.Maps.Model.Text? AddText (global::Com.Amap.Api.Maps.Model.TextOptions? p0)
		{
			// This adds a text element from TextOptions and returns the Java Text object wrapped
			// for C#.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : p0.Handle);
				// The invoke returns a local reference, and the next line converts it into the
				// Text peer.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("addText.(Lcom/amap/api/maps/model/TextOptions;)Lcom/amap/api/maps/model/Text;", this, __args);
				// A null Java result gives a null Text, which is why the return type is nullable.
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.Text> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='addTileOverlay' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.model.TileOverlayOptions']]"
		[global::Android.Runtime.Register ("addTileOverlay", "(Lcom/amap/api/maps/model/TileOverlayOptions;)Lcom/amap/api/maps/model/TileOverlay;", "")]
		public unsafe global::Com.Amap.Api.Maps.Model.TileOverlay? AddTileOverlay (global::Com.Amap.Api.Maps.Model.TileOverlayOptions? p0)
		{
			// This adds a tile overlay. The options, handle and wrapping steps mirror AddPolygon.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : p0.Handle);
				// The key pairs TileOverlayOptions in with TileOverlay out. Both types must match
				// the Java declaration.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("addTileOverlay.(Lcom/amap/api/maps/model/TileOverlayOptions;)Lcom/amap/api/maps/model/TileOverlay;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Amap.Api.Maps.Model.TileOverlay> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive on the options runs after the return value has been computed, so the
				// argument outlives the whole Java call.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='animateCamera' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.CameraUpdate']]"
		[global::Android.Runtime.Register ("animateCamera", "(Lcom/amap/api/maps/CameraUpdate;)V", "")]
		public unsafe void AnimateCamera (global::Com.Amap.Api.Maps.CameraUpdate? p0)
		{
			// This overload passes only the camera update. The two- and three-argument overloads
			// add a callback and a long value.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// CameraUpdate is a class type, so Handle is read directly.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : p0.Handle);
				// The Java method is overloaded, so the full signature in the key, not just the
				// name, selects the one-argument animateCamera.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("animateCamera.(Lcom/amap/api/maps/CameraUpdate;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='animateCamera' and count(parameter)=2 and parameter[1][@type='com.amap.api.maps.CameraUpdate'] and parameter[2][@type='com.amap.api.maps.AMap.CancelableCallback']]"
		[global::Android.Runtime.Register ("animateCamera", "(Lcom/amap/api/maps/CameraUpdate;Lcom/amap/api/maps/AMap$CancelableCallback;)V", "")]
		public unsafe void AnimateCamera (global::Com.Amap.Api.Maps.CameraUpdate? p0, global::Com.Amap.Api.Maps.AMap.ICancelableCallback? p1)
		{
			// This overload adds a callback after the camera update. The callback's handle is
			// passed in the second slot.
			try {
				// There are two slots, in the order of the JNI signature: CameraUpdate at index 0
				// and the CancelableCallback at index 1.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : p0.Handle);
				// p1 is an interface, so it goes through the Java.Lang.Object cast, while p0, a
				// class, exposes Handle directly.
				__args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("animateCamera.(Lcom/amap/api/maps/CameraUpdate;Lcom/amap/api/maps/AMap$CancelableCallback;)V", this, __args);
			} finally {
				// Both reference arguments are kept alive. Dropping either KeepAlive would let
				// that argument become collectable before Java has finished reading it.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='animateCamera' and count(parameter)=3 and parameter[1][@type='com.amap.api.maps.CameraUpdate'] and parameter[2][@type='long'] and parameter[3][@type='com.amap.api.maps.AMap.CancelableCallback']]"
		[global::Android.Runtime.Register ("animateCamera", "(Lcom/amap/api/maps/CameraUpdate;JLcom/amap/api/maps/AMap$CancelableCallback;)V", "")]
		public unsafe void AnimateCamera (global::Com.Amap.Api.Maps.CameraUpdate? p0, long p1, global::Com.Amap.Api.Maps.AMap.ICancelableCallback? p2)
		{
			// This overload inserts a long between the update and the callback, so the argument
			// order is CameraUpdate, long, callback.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : p0.Handle);
				// The 'J' in the key is the JNI code for Java long. It matches the C# long p1,
				// which is copied into slot 1 by value.
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				// The callback sits at index 2, after the long. Swapping slots would pass the
				// number where Java expects an object.
				__args [2] = new global::Java.Interop.JniArgumentValue (p2 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("animateCamera.(Lcom/amap/api/maps/CameraUpdate;JLcom/amap/api/maps/AMap$CancelableCallback;)V", this, __args);
			} finally {
				// p1 is missing from the finally block because a long is copied into the argument
				// array and has no managed object to keep alive.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='calculateZoomToSpanLevel' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='com.amap.api.maps.model.LatLng'] and parameter[6][@type='com.amap.api.maps.model.LatLng']]"
		[global::Android.Runtime.Register ("calculateZoomToSpanLevel", "(IIIILcom/amap/api/maps/model/LatLng;Lcom/amap/api/maps/model/LatLng;)Landroid/util/Pair;", "")]
		public unsafe global::Android.Util.Pair? CalculateZoomToSpanLevel (int p0, int p1, int p2, int p3, global::Com.Amap.Api.Maps.Model.LatLng? p4, global::Com.Amap.Api.Maps.Model.LatLng? p5)
		{
			// The method returns an android.util.Pair computed by Java from four ints and two
			// LatLng values.
			try {
				// There are six slots, matching "(IIII" followed by two LatLng types in the
				// signature.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [6];
				// Each 'I' is a Java int. p0 to p3 are copied by value into slots 0 to 3 in
				// declaration order.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				// Slots 4 and 5 carry the LatLng handles, and a null LatLng becomes a Java null at
				// that position.
				__args [4] = new global::Java.Interop.JniArgumentValue (p4 == null ? global::System.IntPtr.Zero : p4.Handle);
				__args [5] = new global::Java.Interop.JniArgumentValue (p5 == null ? global::System.IntPtr.Zero : p5.Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("calculateZoomToSpanLevel.(IIIILcom/amap/api/maps/model/LatLng;Lcom/amap/api/maps/model/LatLng;)Landroid/util/Pair;", this, __args);
				// The result comes back as the Pair wrapper. Its members are typed as general Java
				// objects, so callers cast them themselves.
				return global::Java.Lang.Object.GetObject<global::Android.Util.Pair> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only p4 and p5 are kept alive, because the four ints have no managed object
				// behind them.
				global::System.GC.KeepAlive (p4);
				global::System.GC.KeepAlive (p5);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='clear' and count(parameter)=0]"
		[global::Android.Runtime.Register ("clear", "()V", "")]
		public unsafe void Clear ()
		{
			// This is the parameterless clear. The one-argument overload is chosen by the "(Z)V"
			// signature instead.
			const string __id = "clear.()V";
			// null is passed as the argument pointer because the Java method takes no parameters.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='clear' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("clear", "(Z)V", "")]
		public unsafe void Clear (bool p0)
		{
			// 'Z' is the JNI code for boolean. The key distinguishes this overload from clear() by
			// signature alone.
			const string __id = "clear.(Z)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// The C# bool is copied into the argument. Since nothing is a reference, this method
			// has stackalloc but no try/finally.
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='getMapPrintScreen' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.onMapPrintScreenListener']]"
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("getMapPrintScreen", "(Lcom/amap/api/maps/AMap$onMapPrintScreenListener;)V", "")]
		public unsafe void GetMapPrintScreen (global::Com.Amap.Api.Maps.AMap.IOnMapPrintScreenListener? p0)
		{
			// This method is marked Obsolete. Its Java signature uses the nested type name
			// onMapPrintScreenListener with a lowercase 'o', while the managed interface is
			// IOnMapPrintScreenListener.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The listener is cast to Java.Lang.Object for its handle like the other interface
				// arguments.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The lowercase type name in this key must be kept exactly as it is. Capitalising
				// it would make the lookup miss the Java method.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("getMapPrintScreen.(Lcom/amap/api/maps/AMap$onMapPrintScreenListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='getMapScreenShot' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMapScreenShotListener']]"
		[global::Android.Runtime.Register ("getMapScreenShot", "(Lcom/amap/api/maps/AMap$OnMapScreenShotListener;)V", "")]
		public unsafe void GetMapScreenShot (global::Com.Amap.Api.Maps.AMap.IOnMapScreenShotListener? p0)
		{
			// Nothing is returned here. The listener is the only value handed to Java.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The Java type in the key is AMap$OnMapScreenShotListener, which pairs with the
				// IOnMapScreenShotListener parameter.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("getMapScreenShot.(Lcom/amap/api/maps/AMap$OnMapScreenShotListener;)V", this, __args);
			} finally {
				// The listener is kept alive until the call returns.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='getP20MapCenter' and count(parameter)=1 and parameter[1][@type='com.renlera.amap.mapcore.IPoint']]"
		[global::Android.Runtime.Register ("getP20MapCenter", "(Lcom/renlera/amap/mapcore/IPoint;)V", "")]
		public unsafe void GetP20MapCenter (global::Com.Renlera.Amap.Mapcore.IPoint? p0)
		{
			// IPoint comes from another namespace but is handled like a listener interface, by
			// casting it to Java.Lang.Object to read its handle.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The Java method returns void, so this call produces no value of its own. Any
				// result has to show up on the Java side or in the object passed.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("getP20MapCenter.(Lcom/renlera/amap/mapcore/IPoint;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='getProjectionMatrix' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getProjectionMatrix", "()[F", "")]
		public unsafe float[] GetProjectionMatrix ()
		{
			// "()[F" means no parameters and a Java float[] return.
			const string __id = "getProjectionMatrix.()[F";
			// The array arrives as a local reference from the object-returning invoke, because
			// arrays are Java objects.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// JNIEnv.GetArray builds a managed float[] from the Java array, and with
			// TransferLocalRef it takes ownership of the local reference. The cast is needed
			// because GetArray returns a general Array.
			return (float[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (float));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='getViewMatrix' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getViewMatrix", "()[F", "")]
		public unsafe float[] GetViewMatrix ()
		{
			// This has the same shape as GetProjectionMatrix, and only the Java method name
			// differs. The result is again a managed float array.
			const string __id = "getViewMatrix.()[F";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Element type typeof(float) tells GetArray how to read the Java float[] contents.
			return (float[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (float));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='getZoomToSpanLevel' and count(parameter)=2 and parameter[1][@type='com.amap.api.maps.model.LatLng'] and parameter[2][@type='com.amap.api.maps.model.LatLng']]"
		[global::Android.Runtime.Register ("getZoomToSpanLevel", "(Lcom/amap/api/maps/model/LatLng;Lcom/amap/api/maps/model/LatLng;)F", "")]
		public unsafe float GetZoomToSpanLevel (global::Com.Amap.Api.Maps.Model.LatLng? p0, global::Com.Amap.Api.Maps.Model.LatLng? p1)
		{
			// The method returns a primitive float, so there is no wrapper and no local reference
			// to hand over.
			try {
				// Two LatLng handles go into slots 0 and 1 in parameter order.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : p0.Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? global::System.IntPtr.Zero : p1.Handle);
				// The 'F' return selects InvokeNonvirtualSingleMethod, which returns the Java
				// float as a C# float. Returning inside try still runs finally afterwards.
				return _members.InstanceMethods.InvokeNonvirtualSingleMethod ("getZoomToSpanLevel.(Lcom/amap/api/maps/model/LatLng;Lcom/amap/api/maps/model/LatLng;)F", this, __args);
			} finally {
				// Both LatLng arguments stay alive until after the float has been read back.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='moveCamera' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.CameraUpdate']]"
		[global::Android.Runtime.Register ("moveCamera", "(Lcom/amap/api/maps/CameraUpdate;)V", "")]
		public unsafe void MoveCamera (global::Com.Amap.Api.Maps.CameraUpdate? p0)
		{
			// This has the same argument shape as the one-argument AnimateCamera. Only the Java
			// method name in the key differs.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : p0.Handle);
				// The update is applied through Java moveCamera, and the void return means no
				// result is returned.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("moveCamera.(Lcom/amap/api/maps/CameraUpdate;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='reloadMap' and count(parameter)=0]"
		[global::Android.Runtime.Register ("reloadMap", "()V", "")]
		public unsafe void ReloadMap ()
		{
			// This calls Java reloadMap with no arguments. There is nothing to convert or keep
			// alive.
			const string __id = "reloadMap.()V";
			// null is passed as the argument pointer, as in the other parameterless methods.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='removeOnCameraChangeListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnCameraChangeListener']]"
		[global::Android.Runtime.Register ("removeOnCameraChangeListener", "(Lcom/amap/api/maps/AMap$OnCameraChangeListener;)V", "")]
		public unsafe void RemoveOnCameraChangeListener (global::Com.Amap.Api.Maps.AMap.IOnCameraChangeListener? p0)
		{
			// This removes a camera-change listener. There is no adder for this listener type
			// among these methods.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The listener goes through the same cast and Handle read that the adders use.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("removeOnCameraChangeListener.(Lcom/amap/api/maps/AMap$OnCameraChangeListener;)V", this, __args);
			} finally {
				// The listener is kept alive until the Java removal has returned.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='removeOnIndoorBuildingActiveListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnIndoorBuildingActiveListener']]"
		[global::Android.Runtime.Register ("removeOnIndoorBuildingActiveListener", "(Lcom/amap/api/maps/AMap$OnIndoorBuildingActiveListener;)V", "")]
		public unsafe void RemoveOnIndoorBuildingActiveListener (global::Com.Amap.Api.Maps.AMap.IOnIndoorBuildingActiveListener? p0)
		{
			// This is the removal counterpart to AddIndoorBuildingActive. The argument is
			// converted the same way as in the adder.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The key names the Java removeOnIndoorBuildingActiveListener with the same
				// parameter type as the add call.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("removeOnIndoorBuildingActiveListener.(Lcom/amap/api/maps/AMap$OnIndoorBuildingActiveListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='removeOnInfoWindowClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnInfoWindowClickListener']]"
		[global::Android.Runtime.Register ("removeOnInfoWindowClickListener", "(Lcom/amap/api/maps/AMap$OnInfoWindowClickListener;)V", "")]
		public unsafe void RemoveOnInfoWindowClickListener (global::Com.Amap.Api.Maps.AMap.IOnInfoWindowClickListener? p0)
		{
			// This is the removal counterpart to AddInfoWindowClick.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The void invoke forwards the listener handle, and no value comes back.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("removeOnInfoWindowClickListener.(Lcom/amap/api/maps/AMap$OnInfoWindowClickListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='removeOnMapClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMapClickListener']]"
		[global::Android.Runtime.Register ("removeOnMapClickListener", "(Lcom/amap/api/maps/AMap$OnMapClickListener;)V", "")]
		public unsafe void RemoveOnMapClickListener (global::Com.Amap.Api.Maps.AMap.IOnMapClickListener? p0)
		{
			// This is the removal counterpart to AddMapClick. A null listener is sent as a Java
			// null.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The Java receiver is this instance, so the removal applies to this map object.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("removeOnMapClickListener.(Lcom/amap/api/maps/AMap$OnMapClickListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='removeOnMapLoadedListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMapLoadedListener']]"
		[global::Android.Runtime.Register ("removeOnMapLoadedListener", "(Lcom/amap/api/maps/AMap$OnMapLoadedListener;)V", "")]
		public unsafe void RemoveOnMapLoadedListener (global::Com.Amap.Api.Maps.AMap.IOnMapLoadedListener? p0)
		{
			// This is the removal counterpart to AddMapLoaded, with the same conversion and
			// lifetime handling.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The key's parameter type AMap$OnMapLoadedListener matches the one used by
				// addOnMapLoadedListener.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("removeOnMapLoadedListener.(Lcom/amap/api/maps/AMap$OnMapLoadedListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.amap.api.maps']/class[@name='AMap']/method[@name='removeOnMapLongClickListener' and count(parameter)=1 and parameter[1][@type='com.amap.api.maps.AMap.OnMapLongClickListener']]"
		[global::Android.Runtime.Register ("removeOnMapLongClickListener", "(Lcom/amap/api/maps/AMap$OnMapLongClickListener;)V", "")]
		public unsafe void RemoveOnMapLongClickListener (global::Com.Amap.Api.Maps.AMap.IOnMapLongClickListener? p0)
		{
			// This is the removal counterpart to AddMapLongClick and the last method of this part
			// of the class.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The listener handle is forwarded to Java removeOnMapLongClickListener through a
				// nonvirtual void call.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("removeOnMapLongClickListener.(Lcom/amap/api/maps/AMap$OnMapLongClickListener;)V", this, __args);
			} finally {
				// KeepAlive holds the listener until the removal call has returned, matching every
				// other reference-taking method here.
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}

#pragma warning restore 1591

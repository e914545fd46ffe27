// Stand-in for the generated IAMapInvoker.AMapUiSettings property, whose handler (n_GetAMapUiSettings) is in
// src/ but whose body is missing; written in the same JNI style as AMapProjection in IAMapInvoker.cs.
using Android.Runtime;

namespace Com.Renlera.Amap.Mapcore.Interfaces
{
    internal partial class IAMapInvoker
    {
        public Com.Amap.Api.Maps.UiSettings AMapUiSettings {
            get {
                if (id_getAMapUiSettings == System.IntPtr.Zero)
                    id_getAMapUiSettings = JNIEnv.GetMethodID(class_ref, "getAMapUiSettings", "()Lcom/amap/api/maps/UiSettings;");
                return Java.Lang.Object.GetObject<Com.Amap.Api.Maps.UiSettings>(JNIEnv.CallObjectMethod(Handle, id_getAMapUiSettings), JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}

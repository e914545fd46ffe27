using Com.Amap.Api.Track;
using Com.Amap.Api.Track.Query.Model;
using ralveRen.Services;

namespace ralveRen.Droid.Services
{
    /// <summary>
    /// Wraps the map tracking client held by MainActivity; all calls use the same lifecycle
    /// listener.
    /// </summary>
    public class TrackService : ITrackService
    {
        /// <summary>
        /// Shared by every call, and the service the app's terminals and traces are registered in;
        /// trackParam keeps the last parameters used.
        /// </summary>
        static long ServiceId = ralveRen.Utility.TrackService.ServiceId;
        static TrackParam trackParam;

        /// <summary>
        /// 暂停采集
        /// </summary>
        public void PauseGather()
        {
            if (MainActivity.aMapTrackClient != null)
            {
                // Pause and resume skip silently when the client is not set; the other methods
                // assume it exists.
                MainActivity.aMapTrackClient.StopGather(MainActivity.onTrackLifecycleListener);
            }
        }

        /// <summary>
        /// 恢复采集
        /// </summary>
        public void ResumeGather()
        {
            if (MainActivity.aMapTrackClient != null)
            {
                MainActivity.aMapTrackClient.StartGather(MainActivity.onTrackLifecycleListener);
            }
        }

        /// <summary>
        /// 开始鹰眼服务
        /// </summary>
        /// <param name="terminalId">终端id</param>
        public void StartTrack(int terminalId)
        {
            trackParam = new TrackParam(ServiceId, terminalId);
            MainActivity.aMapTrackClient.StartTrack(trackParam, MainActivity.onTrackLifecycleListener);
        }

        /// <summary>
        /// 关闭鹰眼服务
        /// </summary>
        /// <param name="terminalId">终端id</param>
        public void StopTrack(int terminalId)
        {
            // The parameters must match those the service was started with for the stop to apply.
            trackParam = new TrackParam(ServiceId, terminalId);

            //先停止收集，再停止服务
            MainActivity.aMapTrackClient.StopGather(MainActivity.onTrackLifecycleListener);
            MainActivity.aMapTrackClient.StopTrack(trackParam, MainActivity.onTrackLifecycleListener);
        }

        /// <summary>
        /// 开始收集 ,带路书id
        /// </summary>
        /// <param name="terminalId">终端id</param>
        /// <param name="trackId">路书id</param>
        public void StartTrackWithTrackId(int terminalId, long trackId)
        {
            // Local copy of the listener so every call below uses the same instance.
            var temp = MainActivity.onTrackLifecycleListener;

            // With no earlier start, a plain parameter set is built just so the stop calls have
            // something to pass.
            if (trackParam == null)
                trackParam = new TrackParam(ServiceId, terminalId);

            //关闭采集
            MainActivity.aMapTrackClient.StopGather(temp);
            //关闭鹰眼服务
            MainActivity.aMapTrackClient.StopTrack(trackParam, temp);

            //开始鹰眼服务
            trackParam = new TrackParam(ServiceId, terminalId)
            {
                TrackId = trackId, //路书id
            };


            // Restarts the service with the route book id, so later gathering is recorded against
            // that route.
            MainActivity.aMapTrackClient.StartTrack(trackParam, temp);
        }


        /// <summary>
        /// 停止带路书id的收集，再重新开始鹰眼服务
        /// </summary>
        /// <param name="terminalId">终端id</param>
        /// <param name="trackId">路书id</param>
        public void StopTrackWithTrackId(int terminalId, long trackId)
        {
            var temp = MainActivity.onTrackLifecycleListener;

            // Only used when nothing was started before; otherwise the last parameters, with their
            // route id, are stopped.
            if (trackParam == null)
                trackParam = new TrackParam(ServiceId, terminalId)
                {
                    TrackId = trackId, //路书id
                };

            //关闭鹰眼服务
            MainActivity.aMapTrackClient.StopTrack(trackParam, temp);
            //关闭采集
            MainActivity.aMapTrackClient.StopGather(temp);

            //开始鹰眼服务
            StartTrack(terminalId);
        }
    }
}

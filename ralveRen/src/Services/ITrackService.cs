namespace ralveRen.Services
{
    // 本地跟踪服务接口
    public interface ITrackService
    {
        // 开启服务（开启采集-上传-纠偏）（轨迹服务）
        void StartTrack(int terminalId);
        // 结束服务（结束采集-上传-纠偏）（轨迹服务）
        void StopTrack(int terminalId);
        // 暂停采集服务
        void PauseGather();
        // 恢复采集服务
        void ResumeGather();
        // 设置轨迹id开启服务（开启采集-上传-纠偏）（轨迹服务）
        void StartTrackWithTrackId(int terminalId, long trackId);
        // 设置轨迹id结束服务（结束采集-上传-纠偏）（轨迹服务）
        void StopTrackWithTrackId(int terminalId, long trackId);

    }
}

/*
 * Profiler contract with float average and last frame times, and a circular buffer of per-frame
 * samples that each hold four double timings.
 */
namespace SRDebugger.Services
{
    public struct ProfilerFrame
    {
        public double FrameTime;
        public double OtherTime;
        public double RenderTime;
        public double UpdateTime;
    }

    public interface IProfilerService
    {
        float AverageFrameTime { get; }
        
        float LastFrameTime { get; }

        CircularBuffer<ProfilerFrame> FrameBuffer { get; }
    }
}

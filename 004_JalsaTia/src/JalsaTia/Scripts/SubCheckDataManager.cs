using IxriTro.Check;

namespace JalsaTia.Scripts
{
    /// <summary>The check that is about to open or running, as the server sent it (20101).</summary>
    public class SubCheckDataManager : SQSingleton<SubCheckDataManager>
    {
        public NextCheckArgSuc CurCheckArg { get; private set; }

        public void SetCurCheckArg(NextCheckArgSuc arg)
        {
            CurCheckArg = arg;
        }
    }
}

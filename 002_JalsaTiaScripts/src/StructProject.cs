/*
 * Pairs a training record with an isAdd flag; the schedule view sends it when opening the
 * add-project panel.
 */
using IxriTro.Record;

namespace JalsaTia.Scripts
{
    public class StructProject
    {
        public RsTrainInfoList rsTrainInfoList;
        public bool isAdd;//为true时，表示给予了默认配置

        public void SetData(RsTrainInfoList rs, bool add) { 
            rsTrainInfoList = rs;
            isAdd = add;
        }
    }
}

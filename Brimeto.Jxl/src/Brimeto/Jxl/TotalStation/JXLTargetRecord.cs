using Brimeto.Jxl.Common;
using Brimeto.Jxl.Types;

namespace Brimeto.Jxl.TotalStation
{
    #region JXLTargetRecord

    /// <summary>
    /// Prism used for the measurements that follow it. Prism constant and target height are held
    /// in metres and written as given.
    /// </summary>
    public class JXLTargetRecord : JXLBaseRecord
    {
        public PrismType Type { get; set; }
        public double PrismConstant { get; set; }
        public double TargetHeight { get; set; }

        internal override object GetSchemaObject()
        {
            return new JXLSchema.TargetRecord
            {
                ID = Id.ToBytes(),
                TimeStamp = Time,
                PrismType = Type.ToJXLEnum(),
                PrismConstant = PrismConstant.ToSchemaString(),
                TargetHeight = TargetHeight.ToSchemaString()
            };
        }

        internal override JXLSchema.ItemsChoiceType4 GetSchemaType()
        {
            return JXLSchema.ItemsChoiceType4.TargetRecord;
        }
    }

    #endregion
}

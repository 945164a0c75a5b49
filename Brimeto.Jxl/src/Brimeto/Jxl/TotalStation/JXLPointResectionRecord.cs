namespace Brimeto.Jxl.TotalStation
{
    #region JXLPointResectionRecord

    /// <summary>
    /// Station position computed by a resection: the grid point of the parent written with
    /// resection as its creation and survey method.
    /// </summary>
    public class JXLPointResectionRecord : JXLPointGridRecord
    {
        internal override object GetSchemaObject()
        {
            var pointRecord = (JXLSchema.PointRecord)base.GetSchemaObject();

            pointRecord.Method = JXLSchema.pointCreationType.Resection;
            pointRecord.SurveyMethod = JXLSchema.surveyMethodType.Resection;
            pointRecord.Classification = JXLSchema.classificationType.Normal;

            return pointRecord;
        }
    }

    #endregion
}

using JXLSchema;
using Brimeto.Jxl.Common;

namespace Brimeto.Jxl.Job
{
    #region JXLJobPropertiesRecord

    /// <summary>
    /// Job properties entry; it carries only its ID and time stamp.
    /// </summary>
    public class JXLJobPropertiesRecord : JXLBaseRecord
    {
        internal override object GetSchemaObject()
        {
            return new JobPropertiesRecord
            {
                ID = Id.ToBytes(),
                TimeStamp = Time
            };
        }

        internal override ItemsChoiceType4 GetSchemaType()
        {
            return ItemsChoiceType4.JobPropertiesRecord;
        }
    }

    #endregion

    #region JXLLinkedFilesRecord

    /// <summary>
    /// Linked files entry; no files are linked, so it carries only its ID and time stamp.
    /// </summary>
    public class JXLLinkedFilesRecord : JXLBaseRecord
    {
        internal override object GetSchemaObject()
        {
            return new linkedFilesRecWithIDType
            {
                ID = Id.ToBytes(),
                TimeStamp = Time
            };
        }

        internal override ItemsChoiceType4 GetSchemaType()
        {
            return ItemsChoiceType4.LinkedFilesRecord;
        }
    }

    #endregion

    #region JXLActiveMapFilesRecord

    /// <summary>
    /// Active map files entry; no map files are active, so it carries only its ID and time stamp.
    /// </summary>
    public class JXLActiveMapFilesRecord : JXLBaseRecord
    {
        internal override object GetSchemaObject()
        {
            return new activeMapFilesRecWithIDType
            {
                ID = Id.ToBytes(),
                TimeStamp = Time
            };
        }

        internal override ItemsChoiceType4 GetSchemaType()
        {
            return ItemsChoiceType4.ActiveMapFilesRecord;
        }
    }

    #endregion
}

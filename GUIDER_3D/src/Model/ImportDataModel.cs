/*
 * An import entry that passes its name and two timestamps unchanged to the project data base
 * class.
 */
using System;

using Melvovex.NET.Extension;

namespace ProjectSally.Model
{
    public class ImportDataModel : ProjectDataModel
    {
        public ImportDataModel(string name, DateTime ct, DateTime lwt)
            : base(name, ct, lwt)
        {
        }
    }
}

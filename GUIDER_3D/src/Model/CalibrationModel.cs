/*
 * Holds the calibration view and the current calibration view type in one shared instance, created
 * on first request, so separate callers read and set the same values.
 */
using System.Windows;

using ProjectSally;
using ProjectSally.View;

namespace ProjectSally.Model
{
    public class CalibrationModel : BaseModel
    {
        static CalibrationModel _instance;

        private CalibrationModel()
        {
        }

        public static CalibrationModel Instance()
        {
            if (null == _instance) _instance = new CalibrationModel();
            return _instance;
        }

        public CalibrationView MainView { get; set; }
        public CalibrationViewType CurrentType { get; set; }
    }
}

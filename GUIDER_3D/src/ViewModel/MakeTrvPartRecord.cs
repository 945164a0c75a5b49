/*
 * Wraps one DbPart as a selectable row. No, Name and Type read straight through to the part, and
 * every write to IsSelected, changed or not, runs the owner's callback so the owner can recompute
 * its select-all state. Result has no change notification, so the owner must refresh the view
 * after writing it.
 */
using System;
using ProjectSally.Model;
using ProjectSally.DatabaseExtensions;

namespace ProjectSally.ViewModel
{
    public class MakeTrvPartRecord : BaseModel
    {
        private readonly Action _selectChanged;

        public MakeTrvPartRecord(DbPart part, Action selectChanged)
        {
            Part = part;
            _selectChanged = selectChanged;
        }

        public DbPart Part { get; private set; }
        private bool _isSelected;
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                Set(ref _isSelected, value);
                _selectChanged?.Invoke();
            }
        }
        public int No { get { return Part.Id; } }
        public string Name { get { return Part.Name; } }
        public string Result { get; set; }

        public ProgramType Type { get { return Part.ProgramType; } }
    }
}

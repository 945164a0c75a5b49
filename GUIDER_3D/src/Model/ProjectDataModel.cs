/*
 * Represents one project entry in a list. The constructor sets a fixed name and timestamps, and
 * the class adds notifying flags for current, checked and selected state plus a capacity value.
 * Changes to the selection run a callback supplied through SetAction.
 */
using System;

namespace ProjectSally.Model
{
    /// <summary>
    /// プロジェクトデータモデル
    /// </summary>
    public class ProjectDataModel : BaseModel
    {
        /// <summary>
        /// プロジェクト名
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// リスト表示用名称
        /// </summary>
        public string ListName => (ProjectManager.CurrentProject != null && ProjectManager.CurrentProject.Name == Name) ? $"{Name} （使用中）" : Name;

        /// <summary>
        /// 作成日時
        /// </summary>
        public DateTime CreationTime { get; }

        /// <summary>
        /// 最終更新日時
        /// </summary>
        public DateTime LastWriteTime { get; }

        /// <summary>
        /// 現在の選択プロジェクトチェック
        /// </summary>
        public bool IsCurrentProject
        {
            get { return _isCurrentProject; }
            set { Set(ref _isCurrentProject, value); }
        }
        private bool _isCurrentProject;

        /// <summary>
        /// プロジェクト削除用のチェックボックスか
        /// </summary>
        public bool IsChecked
        {
            get { return _isChecked; }
            set { Set(ref _isChecked, value); }
        }
        private bool _isChecked;

        /// <summary>
        /// Invokes the SetAction callback after every assignment, whether or not the value changed;
        /// when no callback is set, it only assigns.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                Set(ref _isSelected, value);
                _action?.Invoke();
            }
        }
        private bool _isSelected;

        /// <summary>
        /// プロジェクトの容量
        /// </summary>
        public long Capacity
        {
            get { return _capacity; }
            set
            {
                Set(ref _capacity, value);
            }
        }
        private long _capacity;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="name">プロジェクト名</param>
        /// <param name="ct">作成時間</param>
        public ProjectDataModel(string name, DateTime ct, DateTime lwt)
        {
            // Name cannot change after construction, and ListName matches the current project by
            // this name alone to add the in-use suffix.
            Name = name;
            CreationTime = ct;
            LastWriteTime = lwt;
        }

        private Action _action { get; set; }

        /// <summary>
        /// Replaces any earlier callback; passing null stops IsSelected from calling anything.
        /// </summary>
        public void SetAction(Action action)
        {
            _action = action;
        }
    }
}

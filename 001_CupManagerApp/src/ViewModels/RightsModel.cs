namespace CupManagerApp.ViewModels
{
    /// <summary>
    /// The rights of the logged-in user, as the login answered them.
    /// </summary>
    public class RightsModel : RightsEditModel
    {
        private bool _IsAdmin;
        public bool IsAdmin
        {
            get => _IsAdmin;
            set
            {
                _IsAdmin = value;
                OnPropertyChanged(nameof(IsAdmin));
            }
        }

        private bool _IsSuperAdmin;
        public bool IsSuperAdmin
        {
            get => _IsSuperAdmin;
            set
            {
                _IsSuperAdmin = value;
                OnPropertyChanged(nameof(IsSuperAdmin));
            }
        }
    }
}

/*
 * Wraps one permission use case so that a view can await the local network permission request.
 */
using System.Threading.Tasks;
using privaro.DomainUseCase;


namespace privaro.ViewModels
{
    public class SonicStartViewModel
    {
        private AppPermissionUseCase _permissionUseCase = new AppPermissionUseCase();

        public async Task RequestLocalNetworkPermission()
        {
            await _permissionUseCase.GetLocalNetworkPermission();
        }
    }
}

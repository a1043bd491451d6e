/*
 * The recoil service that the visualization view model is given.
 */
namespace RecoilMaster.Services.Interfaces;

public interface IRecoilService
{
}

/*
 * The program's recoil service.
 */
using RecoilMaster.Services.Interfaces;

namespace RecoilMaster.Services;

public class RecoilService : IRecoilService
{
}

/*
 * Gives the stored weapon profiles by weapon name, or one (null when none is stored).
 */
using System.Collections.Generic;
using RecoilMaster.Models;

namespace RecoilMaster.Services.Interfaces;

public interface IConfigService
{
    IReadOnlyDictionary<string, WeaponProfile> Profiles { get; }

    WeaponProfile? GetWeaponProfile(string weaponName);
}

/*
 * A weapon's stored recoil profile: how it is listed, and its recoil pattern as per-step deltas.
 */
using System.Collections.Generic;

namespace RecoilMaster.Models;

public record WeaponProfile(
    string DisplayName, string Category, int Multiple, int Length, List<RecoilStep> RecoilPattern);

public record RecoilStep(int Dx, int Dy);

// Stand-in for the package Volo.Abp.MultiTenancy.Abstractions, which no registry here serves.
using System;

namespace Volo.Abp.MultiTenancy;

[Flags]
public enum MultiTenancySides
{
    Tenant = 1,
    Host = 2,
    Both = Tenant | Host
}

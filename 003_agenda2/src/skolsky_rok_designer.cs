#pragma warning disable 1591

namespace agenda2
{
}

#pragma warning restore 1591

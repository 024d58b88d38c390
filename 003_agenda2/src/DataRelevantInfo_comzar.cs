using System.Management;
using LogInService;
using MainTools;

namespace agenda2
{
}

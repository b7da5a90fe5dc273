using System.Data.Linq;
using System.Data.Linq.Mapping;





using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Data.SqlClient;
using System.Xml.Serialization;
using EntitySpaces.DynamicQuery;

using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
}

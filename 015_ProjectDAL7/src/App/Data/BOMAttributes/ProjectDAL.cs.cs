namespace AldaVio.ProjectFile.DAL
{
}

internal unsafe partial class Module
{
}

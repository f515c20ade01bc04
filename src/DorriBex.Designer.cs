namespace DorriBex
{
}

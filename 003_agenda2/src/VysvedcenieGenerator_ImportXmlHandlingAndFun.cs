namespace agenda2
{
}

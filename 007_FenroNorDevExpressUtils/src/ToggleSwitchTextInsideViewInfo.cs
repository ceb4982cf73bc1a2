namespace FenroNor.DevExpressUtils
{
}

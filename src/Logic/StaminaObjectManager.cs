namespace ElleLia.VF.Survival.Logic
{
}

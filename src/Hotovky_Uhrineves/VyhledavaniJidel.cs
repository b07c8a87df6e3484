/*
 * Empty class with only a parameterless constructor.
 */
namespace Hotovky_Uhrineves
{
    public class VyhledavaniJidel
    {
       

         public VyhledavaniJidel()
        {
        }

     
    }
}

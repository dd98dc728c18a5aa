/*
 * Empty base class that most table models here derive from; it adds no members.
 */
using RENVITROPortusAndroidApp.Shared.Helpers;

namespace EvteLix.Model
{
    public class BaseModel
    {
        public BaseModel()
        {
        }
    }
}

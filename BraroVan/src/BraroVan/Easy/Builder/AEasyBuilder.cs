/*
 * Declares the three build steps an Easy builder must provide: turning an alarm chain into graph
 * blocks, and translating a condition name or an action pair into an element name.
 */
using BraroVan.Easy.Project;
using BraroVan.Easy.Project.Data;

namespace BraroVan.Easy.Builder
{
    abstract class AEasyBuilder
    {
        protected AEasyBuilder()
        {}

        public abstract int Build(AlarmChain Alarm, ProjectManager ProjectManager);
        public abstract string BuildCondition(string Condition, string HRName);
        public abstract string BuildActions(EasyAction Action1, EasyAction Action2, EasyAction Other, string HRName);
    }
}

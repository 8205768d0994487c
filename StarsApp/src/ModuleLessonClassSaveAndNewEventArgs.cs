using System;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Raised by the module lesson class dialog's Save and New: AddStudent is the student being
    /// added to classes, and the handler sets AddedStudentModulesNowFullyBooked when that
    /// student needs no more lessons.
    /// </summary>
    public class ModuleLessonClassSaveAndNewEventArgs : EventArgs
    {
        public ModuleLessonClassSaveAndNewEventArgs(ModuleLessonsDraggableStudent addStudent)
        {
            AddStudent = addStudent;
        }

        public ModuleLessonsDraggableStudent AddStudent { get; private set; }

        public bool AddedStudentModulesNowFullyBooked { get; set; }
    }
}

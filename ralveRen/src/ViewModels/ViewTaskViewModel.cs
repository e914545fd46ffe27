/*
 * Exposes a settable SuperTask for binding; the constructor takes a task id.
 */
using ralveRen.Models;
using System;

namespace ralveRen.ViewModels
{
    public class ViewTaskViewModel : BaseViewModel
    {
        public SuperTask Task { get; set; }
        public ViewTaskViewModel(Guid id)
        {
        }
    }
}

/*
 * Holds one camera's name and a list of frame rates, with no logic of its own. The constructor
 * sets nothing, so Name and FPS stay null until a caller assigns them. FPS hands out the stored
 * list itself, so changes made through it alter the camera's own list.
 */
using System.Collections.Generic;
using System.Diagnostics;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Function;

namespace DrataTec.Constants.Hardware
{
    class Camera
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Name;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<int> _FPS;

        private const string cProjectName = "DrataTec.Constants.Hardware";
        private const string cClassName = "Camera";


        public Camera()
        {
            
        }

        public string Name
        {
            get
            {
                return _Name;
            }

            set
            {
                _Name = value;
            }
        }

        public List<int> FPS
        {
            get
            {
                return _FPS;
            }

            set
            {
                _FPS = value;
            }
        }
    }
}

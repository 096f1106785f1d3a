/*
 * Plain data holder for one 3D object: a Model, an alive flag, and position, rotation, scale and
 * velocity vectors, with no behaviour of its own.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Content;

namespace IxriTia
{
    class GameObject
    {
        public Model model;

        public bool alive;

        public Vector3 position = Vector3.Zero;
        public Vector3 rotation = Vector3.Zero;
        public float scale = 1;

        public Vector3 velocity = Vector3.Zero;

    }
}

using Microsoft.Xna.Framework;

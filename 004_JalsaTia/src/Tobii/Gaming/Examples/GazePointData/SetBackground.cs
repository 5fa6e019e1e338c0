/*
 * Each frame, snaps every live particle of the attached ParticleSystem to whole-unit coordinates
 * by reading the particles, rounding their positions and writing them back.
 */
using UnityEngine;
using Tobii.Gaming;

namespace Tobii.Gaming.Examples.GazePointData
{
    [RequireComponent(typeof(ParticleSystem))]
    public class SetBackground : MonoBehaviour
    {
        private ParticleSystem _particleEmitter;

        void Start()
        {
            _particleEmitter = GetComponent<ParticleSystem>();
        }

        void Update()
        {
            // A new array sized to the current particle count is allocated every frame.
            // Mathf.Round sends halves to the even neighbour, so (1.4, 2.5, -0.6) becomes (1, 2,
            // -1).
            ParticleSystem.Particle[] m_Particles = new ParticleSystem.Particle[_particleEmitter.particleCount];
            int numParticlesAlive = _particleEmitter.GetParticles(m_Particles);
            for (int i = 0; i < numParticlesAlive; i++)
            {
                m_Particles[i].position = new Vector3(Mathf.Round(m_Particles[i].position.x), Mathf.Round(m_Particles[i].position.y), Mathf.Round(m_Particles[i].position.z));
            }
            _particleEmitter.SetParticles(m_Particles, m_Particles.Length);
        }
    }
}
